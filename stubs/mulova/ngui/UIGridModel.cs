// Stand-in for the in-house UI framework (mulova.ngui): a grid's items, their container and sort order.
using System;
using System.Collections;

namespace mulova.ngui
{
	public class UIGridModel
	{
		public readonly object container;
		public readonly IList list;
		public readonly bool horizontal;
		public readonly int perLine;
		public IComparer sorter;

		public UIGridModel(object container, IList list, bool horizontal, int perLine) {
			this.container = container;
			this.list = list ?? new ArrayList();
			this.horizontal = horizontal;
			this.perLine = perLine;
		}

		public void SetGlobalSorter(IComparer sorter) {
			this.sorter = sorter;
		}

		// (row, column, item) until the action returns false
		public void ForEach(Func<int, int, object, bool> action) {
			for (int i = 0; i < list.Count; i++) {
				int line = perLine > 0 ? i / perLine : 0;
				int pos = perLine > 0 ? i % perLine : i;
				bool more = horizontal ? action(line, pos, list[i]) : action(pos, line, list[i]);
				if (!more) {
					return;
				}
			}
		}
	}
}
