/*
 * Fills a hero grid from a model, sorting by a chain of comparisons. It tracks the cells the grid
 * creates so heroes can be found, selected and read back. Cells register through AddCell. A tap
 * goes to selectCallback when one is set, else it flips the cell's toggle. A separate list keeps
 * the order in which cells were selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroSelectView : MonoBehaviour {
	public mulova.ngui.UIGridLayout heroGrid;
	public List<MsgHero> heroes;
	public Action<HeroSelectCell> selectCallback;

	List<Comparison<MsgHero>> sorters;
	Action sorterCallback;
	readonly List<HeroSelectCell> cells = new List<HeroSelectCell>();
	readonly List<HeroSelectCell> order = new List<HeroSelectCell>();

	public static List<Comparison<MsgHero>> GetSortItems(bool descending, params HeroSortType[] types) {
		var list = new List<Comparison<MsgHero>>();
		foreach (var type in types) {
			// Each comparison captures its own type, and descending swaps the operands: sorting by
			// Atk descending puts a hero with 50 before one with 30.
			list.Add((a, b) => descending ? SortKey(type, b).CompareTo(SortKey(type, a)) : SortKey(type, a).CompareTo(SortKey(type, b)));
		}
		return list;
	}

	static long SortKey(HeroSortType type, MsgHero h) {
		switch (type) {
			case HeroSortType.Atk: return h.Atk;
			case HeroSortType.Hp: return h.Hp_max;
			default: return MsgHeroEx.GetMight(h);
		}
	}

	public static bool DefaultSelectableFilter(MsgHero hero) {
		return MsgHeroEx.GetHp(hero, false) > 0;
	}

	public void SetSorter(List<Comparison<MsgHero>> items) {
		sorters = items;
	}

	public void SetSorterCallback(Action callback) {
		sorterCallback = callback;
	}

	// ties go to the next sort item
	public void SetHeroGrid(mulova.ngui.UIGridModel model, HeroCellFilter filter) {
		Clear();
		// With no sorters, the model keeps its own order.
		if (sorters.IsNotEmpty()) {
			model.SetGlobalSorter(Comparer<object>.Create((a, b) => {
				var l = ((HeroSelectCellData)a).hero;
				var r = ((HeroSelectCellData)b).hero;
				foreach (var s in sorters) {
					var c = s(l, r);
					if (c != 0) {
						return c;
					}
				}
				return 0;
			}));
		}
		heroGrid.SetModel(model);
		// Runs the sorter callback after every refill of the grid.
		sorterCallback.Call();
	}

	internal void AddCell(HeroSelectCell cell) {
		// Destroyed cells compare false as Unity objects, so they are purged first; a reused cell
		// is never added twice.
		cells.RemoveAll(c => !c);
		if (!cells.Contains(cell)) {
			cells.Add(cell);
		}
	}

	internal void Tap(HeroSelectCell cell) {
		if (selectCallback != null) {
			selectCallback(cell);
		} else {
			cell.toggle.value = !cell.toggle.value;
		}
	}

	public List<MsgHero> GetAllMsgHeroes() {
		return cells.ConvertAll(c => c.Hero);
	}

	public void SelectHeroes(List<MsgHero> list) {
		foreach (var h in list) {
			var cell = cells.Find(c => c.Hero != null && c.Hero.Id == h.Id);
			// Skips heroes already ticked, not selectable or not in the grid. Selecting goes
			// through Tap, so when selectCallback is set, that callback decides what happens.
			if (cell != null && cell.Selectable && !cell.toggle.value) {
				Tap(cell);
			}
		}
	}

	public void SelectFirstHeroes(int count) {
		var selectable = cells.Filter(c => c.Selectable).ConvertAll(c => c.Hero);
		// With count 5 and 3 selectable heroes, those 3 are picked; count 0 picks none.
		SelectHeroes(selectable.GetRange(0, Math.Min(count, selectable.Count)));
	}

	// in the order of selection
	public List<HeroSelectCell> GetSelectedHeroes() {
		// Drops destroyed or unticked cells, then appends newly ticked ones in cell order, so
		// earlier picks keep their places.
		order.RemoveAll(c => !c || !c.toggle.value);
		foreach (var c in cells) {
			if (c.toggle.value && !order.Contains(c)) {
				order.Add(c);
			}
		}
		return new List<HeroSelectCell>(order);
	}

	public List<MsgHero> GetSelectedMsgHeroes() {
		return GetSelectedHeroes().ConvertAll(c => c.Hero);
	}

	public void Clear() {
		heroGrid.Clear();
		cells.Clear();
		order.Clear();
	}
}
