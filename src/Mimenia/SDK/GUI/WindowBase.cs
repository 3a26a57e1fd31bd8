using UnityEngine;

namespace Mimenia.SDK.GUI
{
	public abstract class WindowBase : MonoBehaviour
	{
		protected virtual void Awake()
		{
		}

		public void Show()
		{
			gameObject.SetActive(true);
			OnShow();
		}

		public void Close()
		{
			gameObject.SetActive(false);
			OnHide();
		}

		public abstract void OnShow();

		public abstract void OnHide();
	}
}
