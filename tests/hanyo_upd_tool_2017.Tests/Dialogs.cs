/*
 * The WinForms timer fires on the test thread only while a modal loop inside action is pumping
 * messages. On each tick it closes every modal form that is open and records that form's caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace hanyo_upd_tool_2017.Tests
{
/// <summary>
/// Runs an action and accepts every modal window it opens (message boxes, dialogs); returns their captions.
/// </summary>
internal static class Dialogs
{
    public static List<string> Accept(Action action)
    {
        var captions = new List<string>();
        using(var timer = new Timer{Interval = 300}){
            timer.Tick += (sender, e) => {
                // ToList copies the list first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach(Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()){
                    captions.Add(form.Text);
                    // Clicking the accept button makes a dialog return its accept result. A form
                    // without an accept button is simply closed.
                    if(form.AcceptButton != null){
                        form.AcceptButton.PerformClick();
                    }else{
                        form.Close();
                    }
                }
            };
            timer.Start();
            action();
        }
        return captions;
    }
}

}
