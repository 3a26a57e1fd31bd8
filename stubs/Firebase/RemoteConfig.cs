// Stand-in for Firebase: nothing of it is called, so its namespaces are all that the scripts need.
namespace Firebase.RemoteConfig
{
}
