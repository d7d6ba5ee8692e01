/*
 * Drives the pre-battle lineup panel: a row of slots holding the player's heroes, each compared
 * with the enemy hero at the same index. An Init overload fills the slots and queues each living
 * hero's skeleton load on the shared Sequence so loads run in order; isLoaded turns true when the
 * whole sequence finishes. Player taps and drags go through SelectSlot, ToggleSelection and
 * SwapHero, which change slots only through SetHero and RemoveSlot and keep selIndex on the slot
 * to fill next. After a change UpdateTotal re-sums attack, HP and might, moves the arrow and
 * refreshes info markers, and selectView is told the current lineup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using config.ex;
using mulova.anim;
using mulova.log;
using mulova.ngui;

/// <summary>
/// 전투 전 영웅 배치
/// </summary>
public class HeroDeployView : MonoBehaviour
{
    public HeroDeploySlot[] heroSlots;
    public UILabel totalAtk;
    public UILabel totalHp;
    /// <summary>
    /// Label colour captured in Awake; UpdateTotal restores it whenever summed HP is back at its
    /// maximum.
    /// </summary>
    private Color hpColor;
    [FormerlySerializedAs("selectCallback")]
    public DeploySelectView selectView;
    public bool readOnly;

    public bool clearMode;
    public HeroDeployView enemyView = null;
    /// <summary>
    /// Number of leading slots in use: 5 after Awake, then replaced by SetBattleHeroMax and each
    /// Init. It bounds slot indexing in SetHero, Select and the lookups, so it must not exceed
    /// heroSlots.Length.
    /// </summary>
    private int maxSelectionCount;
    /// <summary>
    /// Shared queue of skeleton-load steps; each Init stops and empties it before queuing new
    /// steps, so steps of a previous lineup are not carried into the new one.
    /// </summary>
    private Sequence seq = new Sequence(true);
    /// <summary>
    /// Opponent lineup indexed in parallel with heroSlots: enemy i is the matchup for slot i.
    /// </summary>
    private IList<MsgHero> enemies;
    public HeroMightView might_view;
    /// <summary>
    /// When true, totals use each hero's maximum HP and maximum might instead of current values.
    /// </summary>
    public bool isHpMax;
    public static readonly Loggerx log = LogManager.GetLogger(typeof(HeroDeployView));

    void Awake()
    {
        hpColor = totalHp.color;
        totalAtk.SetText(null);
        totalHp.SetText(null);
        maxSelectionCount = 5;
    }

    private void OnEnable()
    {
        // realHp goes back to false on every enable, so a caller wanting it true must set it after
        // enabling and before Init.
        realHp = false;
    }

    /// <summary>
    /// Shows only the first maxCount slots and hides the rest. Init does not re-show hidden slots,
    /// so this call decides which slots are visible.
    /// </summary>
    public void SetBattleHeroMax(int maxCount)
    {
        maxSelectionCount = maxCount;

        int i = 0;
        foreach(HeroDeploySlot slot in heroSlots)
        {
            // With maxCount 3 and five slots, slots 0 to 2 are shown and slots 3 and 4 are hidden.
            if(i < maxSelectionCount)
            {
                slot.SetActiveEx(true);
            }
            else
            {
                slot.SetActiveEx(false);
            }
            i += 1;
        }
    }

    public void Init(IList<MsgHero> myHeroes, IList<MsgHero> opponents, int maxSelectionCount, Action<HeroDeploySlot> selectCallback = null, Action loadCallback = null)
    {
        // The caller's list is copied into a new List, so later changes to it do not alter the
        // heroes that queued steps read.
        List<MsgHero> allies = new List<MsgHero>(myHeroes);
        this.enemies = opponents;
        this.heroCallback = selectCallback;
        isLoaded = false;
        // 초기화
        seq.Stop();
        seq.ClearSequence();
        this.maxSelectionCount = maxSelectionCount;
        for (int i = 0; i < maxSelectionCount; i++)
        {
            // Per-iteration copy so each queued lambda captures its own slot number; a C# for-loop
            // variable is shared, and capturing i would give every step the final value.
            int slotNo = i;
            HeroDeploySlot slot = heroSlots[slotNo];
            slot.veryFirst = true;
            var sw = slot.uiSwitch;
            sw.ResetSwitch();
            sw.Apply();
            var sdw = slot.dragSwitch;
            sdw.ResetSwitch();
            sdw.Apply();
            slot.SetSelectCallback(SelectSlot);
            // A missing entry (list too short, or null) or a hero with zero HP empties the slot at
            // once. Living heroes are queued, and each step ends when SetHero's load callback
            // calls c().
            if (i < allies.Count && allies[slotNo] != null)
            {
                if (MsgHeroEx.GetHp(allies[slotNo], realHp) > 0)
                {
                    seq.Add(new Sequence.Act(c => SetHero(slotNo, allies[slotNo], (s) => c())));
                }
                else
                {
                    SetHero(slotNo, null);
                }
            }
            else
            {
                SetHero(slotNo, null);
            }
        }
        // Queued after every hero step, so selectView receives the lineup once all queued heroes
        // are placed.
        if (selectView)
        {
            seq.Add(delegate
            {
                selectView.SelectHeroes(GetHeroes());
            });
        }
        // loadCallback fires only when the whole sequence has run.
        seq.Play(delegate
        {
            isLoaded = true;
            loadCallback.Call();
        });
        Select(0);
        // veryFirst is true while Init sets a slot up and is cleared on every slot before Init
        // returns.
        foreach (HeroDeploySlot slot in heroSlots)
        {
            slot.veryFirst = false;
        }
    }

    /// <summary>
    /// Restores a saved lineup: slot j takes the ally whose Id equals the preference stored under
    /// PrefId.MY_HEROS[j], where "None" means no saved hero.
    /// </summary>
    public void Init(IList<MsgHero> myHeroes, IList<MsgHero> opponents, int maxSelectionCount, string mode, Action<HeroDeploySlot> selectCallback = null, Action loadCallback = null)
    {
        List<MsgHero> allies = new List<MsgHero>(myHeroes);
        this.enemies = opponents;
        this.heroCallback = selectCallback;
        isLoaded = false;
        // 초기화
        seq.Stop();
        seq.ClearSequence();
        this.maxSelectionCount = maxSelectionCount;
        for (int j = 0; j < PrefId.MY_HEROS.GetCount(); j++)
        {
            var wasSet = false;
            int slotNo = j;
            // Example: if MY_HEROS[1] holds the Id of allies[3] and that hero is alive, slot 1
            // gets a queued step setting allies[3]. The break makes the first matching ally win.
            if (config.ex.GamePrefs.GetString(PrefId.MY_HEROS[j], "None") != "None")
            {
                for (int i = 0; i < allies.Count; i++)
                {
                    if (allies[i] != null && allies[i].Id == config.ex.GamePrefs.GetString(PrefId.MY_HEROS[j], "None"))
                    {
                        // Copied for the same closure reason as slotNo.
                        int h = i;
                        HeroDeploySlot slot = heroSlots[slotNo];
                        if (allies[h] != null && MsgHeroEx.GetHp(allies[h], realHp) > 0)
                        {
                            slot.veryFirst = true;
                            slot.SetSelectCallback(SelectSlot);
                            wasSet = true;
                            seq.Add(new Sequence.Act(c => SetHero(slotNo, allies[h], (s) => c())));
                        }
                        else
                        {
                            SetHero(slotNo, null);
                        }
                        break;
                    }
                }
            }
            // Covers no saved Id, an Id with no matching ally, and a matched hero with zero HP; in
            // the last case the slot is emptied twice.
            if (!wasSet)
            {
                SetHero(slotNo, null);
            }
        }

        seq.Play(delegate
        {
            isLoaded = true;
            loadCallback.Call();
        });
        Select(0);
        foreach (HeroDeploySlot slot in heroSlots)
        {
            slot.veryFirst = false;
        }
    }

    /// <summary>
    /// Places heroes at explicit slots: heroes[k] goes to slot slotNo[k], but only for k below
    /// maxSelectionCount. Taps reach heroCallback through SelectSlotCustom, and clearMode is
    /// switched on.
    /// </summary>
    public void InitCustom(IList<MsgHero> heroes, IList<int> slotNo, IList<MsgHero> opHeroes, int maxSelectionCount, Action<HeroDeploySlot> callback, Action loadCallback)
    {
        heroCallback = callback;
        clearMode = true;
        isLoaded = false;
        // 초기화
        seq.Stop();
        seq.ClearSequence();
        enemies = opHeroes;
        this.maxSelectionCount = maxSelectionCount;
        for (int i = 0; i < maxSelectionCount; i++)
        {
            // Every active slot is emptied first, so slots not named in slotNo stay empty.
            SetHero(i, null);
            heroSlots[i].veryFirst = true;
            heroSlots[i].SetSelectCallback(SelectSlotCustom);
        }
        for (int i = 0; i < heroes.Count; i++)
        {
            if (i < this.maxSelectionCount)
            {
                int slot = slotNo.Get(i);
                int set_num = i;
                seq.Add(new Sequence.Act(c => SetHero(slot, heroes[set_num], (s) => c())));
            }
        }
        Select(0);
        seq.Play(delegate
        {
            isLoaded = true;
            loadCallback.Call();
        });
        foreach (HeroDeploySlot slot in heroSlots)
        {
            slot.veryFirst = false;
        }
    }

    /// <summary>
    /// Routes taps on the active slots to the given callback instead of SelectSlot's
    /// select-or-toggle behaviour.
    /// </summary>
    public void SetSelectCallback(Action<HeroDeploySlot> callback)
    {
        heroCallback = callback;
        for (int i = 0; i < maxSelectionCount; i++)
        {
            heroSlots[i].SetSelectCallback(SelectSlotCustom);
        }
    }

    [System.Obsolete]
    internal void SelectHero(HeroThumbnailCell cell)
    {
        ToggleSelection(cell.GetHero());
        if (cell.IsSelected())
        {
            SelectNextEmptySlot();
        }
    }

    /// <summary>
    /// "PVE" restores the saved per-slot lineup; any other mode places heroes in list order. Both
    /// use the current maxSelectionCount.
    /// </summary>
    public void Init2(IList<MsgHero> heroes, IList<MsgHero> opponents, string mode, Action loadCallback = null)
    {
        if (mode == "PVE")
        {
            Init(heroes, opponents, maxSelectionCount, mode, null, loadCallback);
        }

        else
            Init(heroes, opponents, maxSelectionCount, null, loadCallback);
    }

    public void Init(IList<MsgHero> heroes, IList<MsgHero> opponents, Action loadCallback = null)
    {
        Init(heroes, opponents, maxSelectionCount, null, loadCallback);
    }

    /// <summary>
    /// Called for a slot only after a non-null skeleton finishes loading there.
    /// </summary>
    Action<HeroDeploySlot> eachLoadCallback;
    public void SetEachLoadCallback(Action<HeroDeploySlot> eachLoadCallback)
    {
        this.eachLoadCallback = eachLoadCallback;
    }

    private void SetHero(int i, MsgHero hero, Action<HeroSkeleton> loadCallback = null)
    {
        if (i < 0 || i >= maxSelectionCount)
        {
            log.Error(this, "Index Out Of Range. {0}", i);
            return;
        }
        // Good if this hero is effective against the enemy in the same slot, else Bad if that
        // enemy is effective against it, else Soso. Good wins when both hold. No hero, or a
        // missing or zero-HP enemy, keeps Soso.
        HeroDeploySlot.DeploySlotStatus goodBad = HeroDeploySlot.DeploySlotStatus.Soso;
        if (hero != null && enemies.IsNotEmpty() && enemies.Count > i && enemies[i] != null && MsgHeroEx.GetHp(enemies[i], realHp) > 0)
        {
            MsgUnitSimple my = hero.Unit;
            MsgUnitSimple enemy = enemies[i].Unit;
            if (my.IsEffective(enemy))
            {
                goodBad = HeroDeploySlot.DeploySlotStatus.Good;
            }
            else if (enemy.IsEffective(my))
            {
                goodBad = HeroDeploySlot.DeploySlotStatus.Bad;
            }
        }
        // Runs after the slot's skeleton loads: it notifies eachLoadCallback, re-sorts render
        // order, then passes the skeleton on, which advances a queued Sequence step.
        heroSlots[i].SetHero(hero, readOnly, goodBad, (skel) =>
        {
            if (eachLoadCallback != null && skel != null)
            {
                eachLoadCallback(heroSlots[i]);
            }
            UpdateRenderQueue();
            loadCallback.Call(skel);
        }, realHp);
        // Totals are refreshed at once, without waiting for the skeleton load.
        UpdateTotal();
    }

    private void SelectSlot(HeroDeploySlot slot)
    {
        // Tapping an empty slot, or any slot in read-only mode, only moves the selection. Tapping
        // an occupied editable slot removes its hero, because ToggleSelection finds it already
        // placed.
        if (readOnly || slot.GetHero() == null)
        {
            Select(ArrayEx.FindIndex(heroSlots, slot));
        }
        else
        {
            ToggleSelection(slot.GetHero());
        }
        UpdateTotal();
    }
    public void Select(int i)
    {
        if (i >= maxSelectionCount)
        {
            log.Error("Hero index out of bounds: {0}/{1}", i, maxSelectionCount);
            return;
        }
        // selIndex is the slot that ToggleSelection fills with the next placed hero.
        selIndex = i;
        HeroDeploySlot slot = heroSlots[i];
        slot.Select(true);
    }
    private void SelectSlotCustom(HeroDeploySlot slot)
    {
        if (heroCallback != null)
        {
            heroCallback(slot);
        }
    }

    Action dragCallback;
    public void SetDragCallback(Action callback)
    {
        dragCallback = callback;
    }

    public void SetClickCustomOk(HeroDeploySlot slot)
    {
        if (selectView)
        {
            // In clearMode the tapped slot is selected and emptied before the lineup is gathered.
            if (clearMode)
            {
                slot.Select(true);
                slot.Clear();
            }

            List<MsgHero> heroes = new List<MsgHero>();
            // Unlike GetHeroes, this walks every entry of heroSlots and keeps duplicates.
            foreach (HeroDeploySlot s in heroSlots)
            {
                if (s.GetHero() != null)
                {
                    heroes.Add(s.GetHero());
                }
            }

            selectView.SelectHeroes(heroes);
            // If slot is not in heroSlots, selIndex becomes -1; ArrowSetPos then does nothing and
            // GetSelectedHero returns null.
            selIndex = Array.FindIndex(heroSlots, x => x == slot);
            UpdateTotal();
        }

        return;
    }

    public void Clear()
    {
        // Empties every slot, including those beyond maxSelectionCount.
        Array.ForEach(heroSlots, slot => slot.Clear());
        UpdateTotal();
    }

    private void UpdateTotal()
    {
        int atk = 0;
        long hp = 0;
        long hp_max = 0;
        int might = 0;
        // Sums over every entry of heroSlots. Non-max mode reads current HP with GetHp(hero,
        // false), independent of realHp.
        foreach (var slot in heroSlots)
        {
            MsgHero hero = slot.GetHero();
            if (hero != null)
            {
                atk += hero.Atk;

                hp_max += hero.Hp_max;

                if (isHpMax)
                {
                    hp += hero.Hp_max;
                    might += MsgHeroEx.GetMaxMight(hero);
                }
                else
                {
                    hp += MsgHeroEx.GetHp(hero, false);
                    might += MsgHeroEx.GetMight(hero);
                }
            }
        }
        totalAtk.SetPlainNumber(atk);
        totalHp.SetPlainNumber(hp);

        if(might_view != null)
        {
            might_view.SetMight(might);
        }

        // Example: heroes at 800/1000 and 1000/1000 give hp 1800 below hp_max 2000, so the label
        // turns red. With isHpMax, hp equals hp_max and the cached colour is kept.
        if (hp < hp_max)
        {
            totalHp.color = Color.red;
        }
        else
        {
            totalHp.color = hpColor;
        }
        ArrowSetPos();
        ShowInfo(selIndex);
        if (enemyView != null)
        {
            // The enemy panel gets the same selIndex, so both panels refresh together.
            enemyView.ShowInfo(selIndex);
        }
    }
    public GameObject panelArrow;
    private int selIndex;
    /// <summary>
    /// False from the start of an Init until its sequence completes, and during a ToggleSelection
    /// placement until that hero's skeleton loads.
    /// </summary>
    private bool isLoaded;

    private void ArrowSetPos()
    {
        if (selIndex < 0 || selIndex >= maxSelectionCount)
        {
            return;
        }
        HeroDeploySlot slot = heroSlots[selIndex];

        // The arrow is not moved in read-only mode.
        if (!readOnly && panelArrow != null)
        {
            panelArrow.transform.position = slot.transform.position;
        }
    }

    public void ShowInfo(int index)
    {
        // The index argument is not read: each active slot shows its info only while it holds a
        // hero.
        for (int i = 0; i < maxSelectionCount; i++)
        {
            var slot = heroSlots[i];
            slot.info.SetActiveEx(slot.GetHero() != null);
        }
    }
    private MsgHero GetHero(int i)
    {
        return heroSlots[i].GetHero();
    }
     
    public void RemoveSlot(int slot)
    {
        SetHero(slot, null);
        // The freed slot is selected, so the next hero chosen fills it.
        Select(slot);
        if (selectView != null)
        {
            selectView.SelectHeroes(GetHeroes());
        }
    }

    public void ToggleSelection(MsgHero hero)
    {
        // A hero already in a slot is removed; otherwise it goes into the selected slot and
        // selection advances. Example: slots 0 and 1 filled and selIndex 2, so a new hero fills
        // slot 2, then slot 3 is selected if empty.
        int i = GetSlotIndex(hero);
        if (i >= 0)
        {
            RemoveSlot(i);
        }
        else
        {
            isLoaded = false;
            SetHero(selIndex, hero, (s) => isLoaded = true);
            SelectNextEmptySlot();
        }
        if (selectView != null)
        {
            selectView.SelectHeroes(GetHeroes());
        }
        UpdateTotal();
    }

    public void SwapHero(HeroDeploySlot slot, MsgHero hero)
    {
        if (!readOnly)
        {
            // i is the drop target; j is the slot the dragged hero sits in, or -1 when it comes
            // from outside the lineup.
            int i = GetSlotIndex(slot);
            if (i < 0)
            {
                log.Warn("Drag miss");
                return;
            }
            int j = GetSlotIndex(hero);
            if (i == j)
            {
                return;
            }
            MsgHero h1 = slot.GetHero();
            MsgHero h2 = hero;

            // Both slots are cleared, the target's old hero goes to j and the dragged hero to i.
            // Select(i) repeats because ToggleSelection moves the selection. If the target was
            // empty, h1 is null, ToggleSelection(null) only re-clears the first empty slot, and
            // the net effect is a move.
            if (j >= 0)
            {
                RemoveSlot(i);
                RemoveSlot(j);

                Select(j);
                ToggleSelection(h1);
                Select(i);
                ToggleSelection(h2);
                Select(i);

                UpdateTotal();
            }
            else
            {
                // A hero from outside replaces the target slot's hero, which leaves the lineup.
                RemoveSlot(i);
                // 시작슬롯 제거해옹
                ToggleSelection(h2);
            }
            dragCallback.Call();
        }
    }
    /// <summary>
    /// 다음 빈 유닛 슬롯 선택
    /// </summary>
    public void SelectNextEmptySlot()
    {
        // Starts one past selIndex and wraps, so the current slot is never chosen. Example: 5
        // slots, selIndex 3, slot 4 filled and slot 0 empty, so slot 0 is selected. If every other
        // slot is filled, the selection stays.
        for (int i = 1; i < maxSelectionCount; i++)
        {
            int j = (selIndex + i) % maxSelectionCount;
            if (GetHero(j) == null)
            {
                Select(j);
                break;
            }
        }
    }
    public int GetSlotIndex(MsgHero hero)
    {
        for (int i = 0; i < maxSelectionCount; i++)
        {
            // Compares with ==, so passing null returns the first empty active slot.
            if (GetHero(i) == hero)
            {
                return i;
            }
        }
        return -1;
    }
    public int GetSlotIndex(HeroDeploySlot slot)
    {
        for (int i = 0; i < maxSelectionCount; i++)
        {
            if (heroSlots[i] == slot)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Receives slot taps routed through SelectSlotCustom.
    /// </summary>
    Action<HeroDeploySlot> heroCallback;
    public void ChangeMode(bool clear)
    {
        clearMode = clear;
    }
    public int GetSelectionIndex()
    {
        return selIndex;
    }
    public MsgHero GetSelectedHero()
    {
        if (selIndex < 0 || selIndex >= maxSelectionCount)
        {
            return null;
        }
        return heroSlots[selIndex].GetHero();
    }
    public List<MsgHero> GetHeroes()
    {
        // Lineup in slot order, with duplicates dropped and logged.
        List<MsgHero> list = new List<MsgHero>();
        for (int i = 0; i < maxSelectionCount; i++)
        {
            MsgHero h = heroSlots[i].GetHero();
            if (h != null)
            {
                if (!list.Contains(h))
                    list.Add(h);
                else
                    log.Error("Duplicate hero slot {0}", h);
            }
        }
        return list;
    }

    public List<string> GetHeroIds()
    {
        return GetHeroes().ConvertAll(h => h.Id);
    }

    /// <summary>
    /// Applies the same duplicate rule as GetHeroes, so the k-th index is the slot of the k-th hero
    /// returned there.
    /// </summary>
    public List<int> GetSlotIndex()
    {
        List<MsgHero> list = new List<MsgHero>();
        List<int> slotIndexes = new List<int>();
        for (int i = 0; i < maxSelectionCount; i++)
        {
            MsgHero h = heroSlots[i].GetHero();
            if (h != null && list.Contains(h) == false)
            {
                list.Add(h);
                slotIndexes.Add(i);
            }
        }
        return slotIndexes;
    }

    /// <summary>
    /// Returns the first active slot whose hero has this Id, or null.
    /// </summary>
    public HeroDeploySlot GetSlotHero(string hero_id)
    {
        for (int i = 0; i < maxSelectionCount; i++)
        {
            MsgHero h = heroSlots[i].GetHero();
            if (h != null && h.Id == hero_id)
            {
                return heroSlots[i];
            }
        }
        return null;
    }

    public void ShowGoodBad(MsgHero hero)
    {
        if (hero == null || enemies == null)
        {
            return;
        }
        // Drag preview over every enemy index, with the same Good-before-Bad order as SetHero;
        // heroSlots needs at least enemies.Count entries.
        for (int i = 0; i < enemies.Count; i++)
        {
            MsgHero enemy = enemies[i];
            if (enemy != null && MsgHeroEx.GetHp(enemy, realHp) > 0)
            {
                if (hero.Unit.IsEffective(enemy.Unit))
                {
                    heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Good);
                }
                else if (enemy.Unit.IsEffective(hero.Unit))
                {
                    heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Bad);
                }
                else
                {
                    heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Soso);
                }
            }
            else
            {
                heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Soso);
            }
        }
    }

    public void ResetGoodBad()
    {
        if (enemies == null)
        {
            return;
        }
        // Recomputes the placed matchups for indices that have both an active slot and an enemy
        // entry; a zero-HP enemy gives Soso.
        for (int i = 0; i < maxSelectionCount && i < enemies.Count; i++)
        {
            MsgHero hero = heroSlots[i].GetHero();
            MsgHero enemy = enemies[i];
            if (hero == null || enemy == null)
            {
                heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Soso);
            }
            else if (MsgHeroEx.GetHp(enemy, realHp) > 0 && hero.Unit.IsEffective(enemy.Unit))
            {
                heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Good);
            }
            else if (MsgHeroEx.GetHp(enemy, realHp) > 0 && enemy.Unit.IsEffective(hero.Unit))
            {
                heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Bad);
            }
            else
            {
                heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Soso);
            }
        }
    }

    private void SetAddMight(MsgHero hero)
    {
        if(might_view != null)
        {
            if(hero != null)
            {
                might_view.AddHero(hero);
            }
        }
    }

    private void UpdateRenderQueue()
    {
        heroSlots.ForEachEx(slot =>
        {
            // Only slots whose skeleton has loaded are re-sorted.
            if (slot.skelView.IsLoaded())
            {
                slot.skelView.SetSortingOrder();
            }
        });
    }

    public bool IsLoaded()
    {
        return isLoaded;
    }
    /// <summary>
    /// Passed to GetHp when deciding whether a hero or enemy counts as alive, and to each slot's
    /// SetHero; OnEnable resets it.
    /// </summary>
    [HideInInspector]
    public bool realHp = false;
}
