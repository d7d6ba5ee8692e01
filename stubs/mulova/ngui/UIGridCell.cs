// Stand-in for the in-house UI framework (mulova.ngui): one cell of a grid, showing one item.
using UnityEngine;

namespace mulova.ngui
{
	public abstract class UIGridCell : MonoBehaviour
	{
		internal object container;

		internal void Bind(object container, object item) {
			this.container = container;
			InitCell(item);
		}

		protected abstract void InitCell(object val);

		public T GetContainer<T>() where T : class {
			return container as T;
		}
	}
}
