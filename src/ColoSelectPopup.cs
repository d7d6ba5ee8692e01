/*
 * Lets the player choose heroes for a colosseum run and enter it. GetContents stores the
 * MsgColosseum seed and the owned heroes. SetContents builds the selectable grid and preselects
 * either the saved colosseum deck or the first heroes. Every toggle goes through OnHeroSelected,
 * which enforces the cap and keeps the party skeletons and ground circles in step through skelMap.
 * The select button warns about a short team, checks morale, saves the deck, enters, then opens
 * ColoOptionPopup.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;

public class ColoSelectPopup : PopupBase {
	const string SELECT_BUTTON = "select_btn";
	/// <summary>
	/// This is the cap on party size and also the number shown in the short-team warning.
	/// </summary>
	const int SELECT_MAX_COUNT = 7;
	
	private MsgHero nowSelectedHero;

	public mulova.ngui.UIGridLayout needMoraleGrid;
	public HeroMightView mightView;
	public HeroPartyView partyView;
	public HeroSelectView selectView;
	public UILabel selectedCount;
	public UITexture[] groundCircles;

	/// <summary>
	/// Maps each hero id to the skeleton currently shown in partyView, so SetPartyView can add or
	/// release only the heroes that changed.
	/// </summary>
	private Dictionary<string, HeroSkeletonView> skelMap = new Dictionary<string, HeroSkeletonView>();

	private MsgColosseum colo;
	/// <summary>
	/// The smaller of 7 and the owned hero count, set in SetContents; for example, 4 owned heroes
	/// gives 4.
	/// </summary>
	private int selectMax;

	protected override void Init (UIWindow window)
	{
		window.SetCallback(SELECT_BUTTON, OnSelectButton);
		selectView.SetSorter(HeroSelectView.GetSortItems(true, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Might));
		selectView.SetSorterCallback(OnSortter);
		RegisterEvent("hero.changed", OnHeroChanged);
	}

	protected override void PreOpen ()
	{
		EventComponent.SendEvent("blur.changed", false);
	}
	protected override void PostOpen ()
	{
	}

	protected override void PreClose ()
	{
		// Selection and skeletons are released here, while skelMap and the circles are reset in
		// the next SetContents.
		selectView.Clear();
		partyView.Release();
	}
	
	protected override void PostClose ()
	{
		EventComponent.SendEvent("blur.changed", true);
	}
	
	protected override void GetContents (object seed, System.Action callback)
	{
		colo = seed as MsgColosseum;
		selectView.heroes = Net.Instance.GetHeroes().GetHeroes();

		top_info = new TopMenuInfo(Message.Get("5471"), null, "tooltip_colosel", "colosseum");
		
		callback.Call();
	}

	protected override void SetContents ()
	{
		// One bool per required morale point, so the grid shows Need_morale entries.
		needMoraleGrid.SetContents(this, new bool[colo.Need_morale]);
		// Every circle starts dim at 0.4, and SetPartyView raises occupied slots to 1.
		groundCircles.ForEachEx(t=> t.alpha = 0.4f);
		skelMap.Clear();
		mightView.Clear();

		var msgHeroes = selectView.heroes;
		var heroes = msgHeroes.ConvertAll(h => new HeroSelectCellData(h, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), null));
		var model = new mulova.ngui.UIGridModel(selectView, heroes, true, 6);
		selectView.SetHeroGrid(model, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter));
		
		selectMax = (SELECT_MAX_COUNT < heroes.Count) ? SELECT_MAX_COUNT : heroes.Count;
		selectView.selectCallback =  OnHeroSelected;

		// The saved colosseum deck takes priority, and only without it are the first selectMax
		// heroes selected.
		var cachedHeroes = AttackPopup.GetDeckInfo(AttackPopup.DECK.E_DECK_COLOSSEUM, selectView.GetAllMsgHeroes());
		if (cachedHeroes != null) {
			selectView.SelectHeroes(cachedHeroes);
		} else {
			selectView.SelectFirstHeroes (selectMax);
		}
	}
	protected override void SetContentsLazy ()
	{
		
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	public static void Open (MsgColosseum colo, System.Action<ColoSelectPopup> callback = null)
	{
		PopupManager.Open<ColoSelectPopup>(colo, callback);
	}

	void OnSelectButton () {
		List<String> selectedIds = GetSelectedIds();
		if(IsSelected() && selectedIds.IsNotEmpty()) {
			// The check is against 7, not selectMax, so a player owning 4 heroes who picks all 4
			// still gets the confirmation, and entering happens only on OK.
			if(selectedIds.Count < SELECT_MAX_COUNT) {
				var message = Message.Get("5501", SELECT_MAX_COUNT, selectedIds.Count );
				ConfirmPopup.OpenRaw(Message.Get("CAUTION"), message, "OK", delegate(ConfirmPopup p) {
					if(p.IsOk()) {
						EnterColosseum(selectedIds);
					}
				});
			}else {
				EnterColosseum(selectedIds);
			}
		}
	}

	void EnterColosseum(List<String> selectedIds) {
		// Nothing happens when the morale check fails. The deck is saved before the request, and
		// the response closes this popup and opens the option popup.
		if (Net.Instance.CheckResourceEnough(colo.Need_morale, NavigatorCondiType.MORALE)){
			AttackPopup.SaveDeck(AttackPopup.DECK.E_DECK_COLOSSEUM, selectView.GetSelectedMsgHeroes());
			Net.Instance.EnterColosseum(selectedIds, delegate (MsgColosseumEnterResponse res) {
				Close();
				ColoOptionPopup.Open();
			});
		}
	}

	void OnHeroChanged() {
		var heroes = Net.Instance.GetHeroes();
		// Each cell's hero is swapped for the refreshed instance with the same id, and the old one
		// is kept if that id is no longer found.
		selectView.heroGrid.GetModel().ForEach( (i, j, c) => { 
			var data = (HeroSelectCellData)c;
			if(data.hero != null) {
				var newHero = heroes.GetHero(data.hero.Id);
				if(newHero != null) {
					data.hero = newHero;
				}
			}
			return true;
		});
		selectView.heroGrid.RefreshContents();
	}
	
	void OnHeroSelected(HeroSelectCell cell) {
		var selectedCell = selectView.GetSelectedHeroes();
		// Toggles are flipped by hand here, so clicking an already selected cell deselects it.
		if(cell.toggle.value) {
			cell.toggle.value = false;
			nowSelectedHero = null;
		}else {
			// At the cap, the last entry of the selected list is switched off to make room; with
			// selectMax 7 and 7 selected, the seventh is dropped before the new one is turned on.
			if(selectedCell.Count >= selectMax ) {
				var index = selectedCell.Count-1;
				selectedCell[index].toggle.value = false;
			}
			cell.toggle.value = true;
			nowSelectedHero = cell.Hero;
		}

		// The selection is read again because the toggles above changed it.
		selectedCell = selectView.GetSelectedHeroes();
		SetPartyView(selectedCell);
		
		var selectedHeroes = selectedCell.ConvertAll(c => c.Hero);
		var count = selectedHeroes.Count;
		mightView.SetHeroes(selectedHeroes);
		selectedCount.SetText("{0} / {1}", count, selectMax);
		// The select button is enabled only while at least one hero is chosen.
		GetButton(SELECT_BUTTON).SetButtonActive(count > 0, true);
	}

	void OnSortter () {
		
	}

	void SetPartyView(List<HeroSelectCell> heroes) {
		var selectedIds = new HashSet<string>();
		foreach (var h in heroes) {
			if (h.Hero != null) {
				selectedIds.Add(h.Hero.Id);
			}
		}
		// Diffs the shown skeletons against the selection: with skelMap {A,B} and selection {B,C},
		// newIds becomes {B}, oldIds {A} to release and selectedIds {C} to add, and B is left
		// untouched.
		var oldIds = new HashSet<string>(skelMap.Keys);
		var newIds = new HashSet<string>(oldIds);
		newIds.IntersectWith(selectedIds);
		oldIds.RemoveAll(newIds);
		selectedIds.RemoveAll(newIds);
		foreach(var id in oldIds) {
			var skel = skelMap.Get(id);
			if (skel != null) {
				var index = partyView.GetSkelIndex(skel);
				// The bounds check keeps an unknown or out-of-range slot from indexing
				// groundCircles.
				if(index > -1 && groundCircles.Length > index) {
					groundCircles[index].alpha = 0.4f;
				}
				skel.Release();
				skelMap.Remove(id);
			} else {
				log.Error("No way");
			}
		}
		foreach(var id in selectedIds) {
			var cardId = heroes.Find(c => c.Hero.Id == id).Hero.Card_id;
			// The free party slot index is also used as the ground circle index.
			var index = partyView.GetEmptyIndex();
			partyView.SetHero(cardId, index);
			groundCircles[index].alpha = 1f;
			skelMap[id] = partyView.GetSkelView(index);
		}
	}

	bool IsSelected()
	{
		return GetClickedButton().Equals(SELECT_BUTTON);
	}

	List<String> GetSelectedIds()
	{
		var heroes = selectView.GetSelectedMsgHeroes();
		// Returns null when the select view returns no list.
		return heroes != null ? heroes.ConvertAll(h => h.Id) : null;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
}
