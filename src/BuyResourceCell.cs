/*
 * Shows one consumable item in a grid cell and lets the player use it. InitCell fills the icon,
 * count, name and description from the cell data and wires the button. Items whose effect type is
 * "TIME_REDUCE" go to the skip handler; all others go to the plain use handler. The button is
 * active only while the count is positive. Each handler sends a request and rebuilds the cell from
 * the item in the response. The skip path also uses the returned task's timer to decide whether to
 * complete the task and close the popup.
 */
using System;
using mulova.ngui;
using com.evlalix.network;

using System.Linq;
using UnityEngine;

public class BuyResourceCell : UIGridCell {
    public UIButton useButton;

    public UILabel itemCount;
    public TexLoader itemTex;
    public UILabel itemName;
    public UILabel itemDesc;

    MsgItem item;
    BuyResourceCellData data;

    protected override void InitCell(object val) {
        data = val as BuyResourceCellData;
        item = data.item;

        itemTex.SetConsumeIcon(item);
        // The color tag inside the label depends on whether any items are left, so a count of 0
        // and a count of 3 are shown with different tags.
        itemCount.SetText("{0} : [{1}]{2}[-]", Message.Get("1650"), item.Count > 0 ? "00ff00" : "ffffff", item.Count);
        itemName.SetText(item.Name);
        itemDesc.SetText(item.Desc);
        // InitCell always resets first to true, so InitCellRepeated must set is_first after
        // calling it, or the reset would undo the value.
        first = true;
        if (item.Type_effect == "TIME_REDUCE") {
            useButton.SetCallback(OnUseSkipButton);
        } else {
            useButton.SetCallback(OnUseButton);
        }
        useButton.SetButtonActive(item.Count > 0, true);
    }
    bool first = true;
    private void InitCellRepeated(BuyResourceCellData celldata, bool is_first) {
        InitCell(celldata);
        first = is_first;
    }

    void OnUseButton() {
        ConfirmPopup.OpenMessage("CONFIRM", "1313", "OK", (p) => {
            if (p.IsOk()) {
                Net.Instance.UseItem(item.Type, 1, (MsgItemUseResponse res) => {
                    // The cell is rebuilt from the item in the response only, without a task, and
                    // the container popup refreshes its other content.
                    InitCell(new BuyResourceCellData(res.Item));
                    GetContainer<BuyResourcePopup>().Refresh();
                });
            }
        });
    }

    void OnUseSkipButton() {
        // Only the first tap after a rebuild, and each after a cancelled prompt, asks for confirmation.
        if (first) {
            ConfirmPopup.OpenMessage("CONFIRM", "1313", "OK", (p) => {
                if (p.IsOk()) {
                    // The flag is cleared once the player confirms, before the response arrives.
                    first = false;
                    Net.Instance.UseSkipItem(item.Type, data.task.GetTask().Id, (MsgItemUsetimereduceticketResponse res) => {
                        InitCellRepeated(new BuyResourceCellData(res.Item, data.task), false);
                        TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("4949"), null);
                        // When the task's remaining ticks reach zero or below, the task is
                        // completed and the whole popup is closed instead of staying on this cell.
                        if (LocalTime.GetTaskTimer(res.Task).GetTimeLeftTick() <= 0) {
                            data.task.OnCompleteButton();
                            GetContainer<BuyResourcePopup>().Close();
                        }
                    });
                }
            });
        } else {
            // Taps after a confirmed use send the request at once and handle the response the same
            // way as the confirmed path.
            Net.Instance.UseSkipItem(item.Type, data.task.GetTask().Id, (MsgItemUsetimereduceticketResponse res) => {
                InitCellRepeated(new BuyResourceCellData(res.Item, data.task), false);
                TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("4949"), null);
                if (LocalTime.GetTaskTimer(res.Task).GetTimeLeftTick() <= 0) {
                    data.task.OnCompleteButton();
                    GetContainer<BuyResourcePopup>().Close();
                }
            });
        }
    }
}
