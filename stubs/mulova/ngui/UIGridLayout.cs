// Stand-in for the in-house UI framework (mulova.ngui): a grid that makes one blank cell per item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace mulova.ngui
{
	public class UIGridLayout : MonoBehaviour
	{
		// owner class + "." + grid field -> cell class
		static readonly Dictionary<string, Type> cellTypes = new Dictionary<string, Type> {
			{ "LeagueInfoPopup.grid", typeof(LeagueInfoCell) },
			{ "ColoRwdPlanTab.rwdGrid", typeof(ColoRwdPlanCell) },
			{ "ColoRwdPlanCell.rwdGrid", typeof(RewardCell) },
			{ "ColoSelectPopup.needMoraleGrid", typeof(NeedMoraleCell) },
			{ "ColosseumScene.socialGrid", typeof(ColoSocialCell) },
			{ "ColoOptionPopup.grid", typeof(ColosseumOptionCell) },
			{ "HeroSelectView.heroGrid", typeof(HeroSelectCell) },
			{ "BuyResourcePopup.grid", typeof(BuyResourceCell) },
			{ "TopMenu.grid_label", typeof(ShopLabelCell) },
			{ "TopMenu.left_grid", typeof(LeftIconGridCell) },
		};

		public int maxPerLine;
		public bool horizontal = true;
		Type cellType;
		readonly List<UIGridCell> cells = new List<UIGridCell>();
		UIGridModel model;

		public bool IsHorizontal() {
			return horizontal;
		}

		public UIGridModel GetModel() {
			return model;
		}

		public void SetModel(object container, IList list) {
			model = new UIGridModel(container, list, horizontal, maxPerLine);
			Build();
		}

		public void SetModel(UIGridModel m) {
			if (m.sorter != null) {
				ArrayList.Adapter(m.list).Sort(m.sorter);
			}
			model = m;
			Build();
		}

		public void SetContents(object container, IList list) {
			SetModel(container, list);
		}

		public void Clear() {
			foreach (UIGridCell c in cells) {
				Destroy(c.gameObject);
			}
			cells.Clear();
			model = null;
		}

		public void RefreshContents() {
			if (model == null) {
				return;
			}
			if (model.list.Count != cells.Count) {
				Build();
				return;
			}
			for (int i = 0; i < cells.Count; i++) {
				cells[i].Bind(model.container, model.list[i]);
			}
		}

		void Build() {
			UIGridModel m = model;
			Clear();
			model = m;
			Type type = cellType ?? FindCellType();
			if (type == null) {
				Debug.LogError("No cell type for grid " + name);
				return;
			}
			for (int i = 0; i < m.list.Count; i++) {
				UIGridCell cell = (UIGridCell)Player.Create(type, "cell" + i, transform);
				cells.Add(cell);
				cell.Bind(m.container, m.list[i]);
			}
		}

		// the owner: a component on the parent with a field named like this object
		Type FindCellType() {
			Transform p = transform.parent;
			if (p == null) {
				return null;
			}
			foreach (Component c in p.gameObject.components) {
				FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				Type t;
				if (f != null && cellTypes.TryGetValue(f.DeclaringType.Name + "." + name, out t)) {
					cellType = t;
					return t;
				}
			}
			return null;
		}
	}
}
