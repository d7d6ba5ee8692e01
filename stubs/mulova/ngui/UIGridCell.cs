// Stand-in for the in-house UI framework (mulova.ngui): one cell of a grid, showing one item.
using UnityEngine;

namespace mulova.ngui
{
	public class UIGridCell : MonoBehaviour
	{
		internal object container;
		internal object item;

		internal void Bind(object container, object item) {
			this.container = container;
			this.item = item;
			InitCell(item);
		}

		protected virtual void InitCell(object val) {
			item = val;
		}

		public T GetContainer<T>() where T : class {
			return container as T;
		}
	}
}
