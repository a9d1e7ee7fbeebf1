/*
 * Checks the data trigger key F9 and the sequences it runs against two played instruments, inst1
 * on channel 1 answering "?" with 1.25 and inst2 on channel 2 answering 2.5. StartTwo waits until
 * both have been asked ID? and gives the window titled "Vmux" the focus, so the queues start empty
 * and xdotool key presses reach the window. Steps are built with Step and put straight into the
 * options view model's sequence; the tests then press keys and read which instrument got which
 * command, and the labels of the sequence display window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VirtualMux.Tests
{
    /// <summary>The data trigger key, and the sequences it runs.</summary>
    public class SequenceTests : MainWindowTest
    {
        /// <summary>
        /// The two played instruments, set by StartTwo for each test.
        /// </summary>
        private PlayedInstrument first, second;

        private void StartTwo()
        {
            first = Plug("inst1");
            second = Plug("inst2", "SY2");
            first.Answers["?"] = "1.25";
            second.Answers["?"] = "2.5";
            Start("inst1", "inst2");
            Connected(1, "SY289");
            Connected(2, "SY2");
            Assert.Equal("ID?", first.NextCommand());
            Assert.Equal("ID?", second.NextCommand());
            // Without the focus, the keys pressed with xdotool would go to another window.
            UI.FocusWindow("Vmux");
        }

        /// <summary>Two instruments, and F9 showing the sequence of these steps.</summary>
        private void StartSequence(params SequenceObject[] steps)
        {
            StartTwo();
            // F9 is switched to sequences after start, so the steps are added to the running
            // window's sequence.
            VMuxSettings.Instance.F9Perform = F9Perform.F9_SEQUENCE;
            foreach (SequenceObject step in steps)
                Sequence.AddSequenceObject(step);
        }

        /// <summary>
        /// The trigger is looked up by number: the tests use 2 for F2, 3 for F3 and so on, and 0
        /// for a step that runs without a key. The action is the first one with that command; an
        /// unknown command throws.
        /// </summary>
        private static SequenceObject Step(int number, int trigger, string command, params int[] channels)
        {
            return new SequenceObject
            {
                NumSequence = number,
                Trigger = TriggerManager.Instance.GetTrigger(trigger),
                Action = ActionsManager.Instance.Actions.First(a => a.Command == command),
                ListChannels = channels.ToList()
            };
        }

        private SequenceViewModel Sequence
        {
            // Read through the window's own options view model, so changes reach the running
            // window.
            get { return UI.Get<OptionViewModel>(form, "_optionViewModel").SequenceViewModel; }
        }

        [Fact]
        public void DataTriggerAsksActiveAllOrNextChannelAndExports()
        {
            StartTwo();
            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            VMuxSettings.Instance.ExportFilePath = Path.GetFullPath("export.txt");
            // ACTIF asks only the active channel, and the file export writes its answer with a
            // carriage return.
            VMuxSettings.Instance.ExportType = ExportType.ACTIF;
            UI.Get<Button>(form, "virtualCOM02").PerformClick();
            UI.PressKey("F9");
            Assert.Equal("?", second.NextCommand());
            Assert.Null(first.NextCommand(500));
            Assert.True(UI.WaitFor(() => File.Exists("export.txt") && File.ReadAllText("export.txt") == "2.5\r"));

            VMuxSettings.Instance.ExportType = ExportType.ALL;
            UI.PressKey("F9");
            Assert.Equal("?", first.NextCommand());
            Assert.Equal("?", second.NextCommand());

            // In sequence mode three presses ask channel 1 twice and channel 2 once, and nothing
            // more reaches channel 2.
            VMuxSettings.Instance.ExportType = ExportType.SEQUENCE;
            UI.PressKey("F9");
            UI.PressKey("F9");
            UI.PressKey("F9");
            Assert.Equal("?", first.NextCommand());
            Assert.Equal("?", first.NextCommand());
            Assert.Equal("?", second.NextCommand());
            Assert.Null(second.NextCommand(500));
        }

        [Fact]
        public void SequenceStepsWaitForTheirTriggerAndWrapAtTheLast()
        {
            StartSequence(Step(1, 2, "?", 1), Step(2, 3, "SN?", 2));
            UI.PressKey("F9");
            SequencesDisplay display = Application.OpenForms.OfType<SequencesDisplay>().Single();
            // F9 opens the display, which waits on the first step's key.
            Assert.Contains("Waiting for Trigger F2 on action N°1", UI.Get<Label>(display, "lblInfos").Text);

            // The second step's key does nothing while the first step waits.
            UI.PressKey("F3");
            Assert.Null(second.NextCommand(500));
            UI.PressKey("F2");
            Assert.Equal("?", first.NextCommand());
            UI.PressKey("F3");
            Assert.Equal("SN?", second.NextCommand());
            // After the last step the sequence wraps back to the first.
            UI.PressKey("F2");
            Assert.Equal("?", first.NextCommand());

            // Hiding the display does not stop the sequence: F3 still runs step 2.
            UI.Get<Button>(display, "btnHide").PerformClick();
            Assert.False(display.Visible);
            UI.PressKey("F3");
            Assert.Equal("SN?", second.NextCommand());
        }

        [Fact]
        public void NextAndPreviousMoveBetweenStepsAndPreviousFromFirstGoesToLast()
        {
            StartSequence(Step(1, 2, "?", 1), Step(2, 3, "?", 2), Step(3, 4, "?", 1, 2));
            UI.PressKey("F9");
            SequencesDisplay display = Application.OpenForms.OfType<SequencesDisplay>().Single();
            Label info = UI.Get<Label>(display, "lblInfos");

            // Previous from the first step goes to the last one.
            UI.Get<Button>(display, "btnPrevious").PerformClick();
            Assert.Contains("on action N°3", info.Text);
            // Step 3 asks both channels, and the sequence then wraps to step 1.
            UI.PressKey("F4");
            Assert.Equal("?", first.NextCommand());
            Assert.Equal("?", second.NextCommand());
            Assert.Contains("on action N°1", info.Text);
            UI.Get<Button>(display, "btnNext").PerformClick();
            Assert.Contains("on action N°2", info.Text);
        }

        [Fact]
        public void StepWithNoTriggerRunsAtOnce()
        {
            StartSequence(Step(1, 2, "?", 1), Step(2, 0, "SN?", 2), Step(3, 3, "?", 2));
            UI.PressKey("F9");
            // Step 2 has no trigger, so it runs right after step 1, and the display then waits on
            // step 3.
            UI.PressKey("F2");
            Assert.Equal("?", first.NextCommand());
            Assert.Equal("SN?", second.NextCommand());
            SequencesDisplay display = Application.OpenForms.OfType<SequencesDisplay>().Single();
            Assert.Contains("on action N°3", UI.Get<Label>(display, "lblInfos").Text);
        }

        [Fact]
        public void TimerRunsTheStepsNbTimesStartedByItsTrigger()
        {
            StartSequence(Step(1, 0, "?", 1), Step(2, 0, "SN?", 2));
            // Every step has trigger 0, so with F9 alone nothing may run; the timer's F5 starts
            // the runs.
            Sequence.Timer.IsActive = true;
            Sequence.Timer.Delay = 50;
            Sequence.Timer.NbTimes = 3;
            Sequence.Timer.TimerTrigger = TriggerManager.Instance.GetTrigger(5);
            UI.PressKey("F9");
            Assert.Null(first.NextCommand(500));
            UI.PressKey("F5");
            // Each of the 3 runs sends both steps once, and after the third the timer stops.
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal("?", first.NextCommand());
                Assert.Equal("SN?", second.NextCommand());
            }
            Assert.Null(first.NextCommand(1000));
        }

        [Fact]
        public void DefineSequenceStoresRowsOnOkOnly()
        {
            Start();
            VMuxSettings.Instance.F9Perform = F9Perform.F9_SEQUENCE;
            // The define-sequence window opens modally from the options window, so its watcher is
            // set up before the handler is called.
            UI.OnNextModal(options =>
            {
                UI.OnNextModal(config =>
                {
                    // An empty sequence is shown as a single row; adding an action makes a second
                    // one.
                    SequencePanel row = UI.AllControls(config).OfType<SequencePanel>().Single();
                    UI.Call(row, "btnAddAction_Click", null, EventArgs.Empty);
                    SequencePanel[] rows = UI.AllControls(config).OfType<SequencePanel>().ToArray();
                    rows[1].Trigger = TriggerManager.Instance.GetTrigger(3);
                    rows[1].Action = ActionsManager.Instance.GetActions(2);
                    rows[1].ListChannels = new List<int> { 4 };
                    rows[1].DelayAfterAction = 250;
                    UI.Get<Button>(config, "btnOk").PerformClick();
                });
                UI.Call(options, "btnDefineSequence_Click", null, EventArgs.Empty);
                UI.Get<Button>(options, "btnOk").PerformClick();
            });
            UI.Get<Button>(form, "btnOptions").PerformClick();
            // OK in both windows stores both rows, the new one numbered 2 with its trigger,
            // action, channels and delay.
            SequenceObject[] steps = Sequence.Sequence.ToArray();
            Assert.Equal(2, steps.Length);
            Assert.Equal(2, steps[1].NumSequence);
            Assert.Equal("F3", steps[1].Trigger.Name);
            Assert.Equal("SN?", steps[1].Action.Command);
            Assert.Equal(new List<int> { 4 }, steps[1].ListChannels);
            Assert.Equal(250, steps[1].DelayAfterAction);

            int rowsShown = 0;
            UI.OnNextModal(options =>
            {
                UI.OnNextModal(config =>
                {
                    // The stored sequence comes back as 2 rows; deleting one and cancelling leaves
                    // the stored sequence as it was.
                    rowsShown = UI.AllControls(config).OfType<SequencePanel>().Count();
                    SequencePanel row = UI.AllControls(config).OfType<SequencePanel>().First();
                    UI.Call(row, "btnDeleteAction_Click", null, EventArgs.Empty);
                    UI.Get<Button>(config, "btnCancel").PerformClick();
                });
                UI.Call(options, "btnDefineSequence_Click", null, EventArgs.Empty);
                UI.Get<Button>(options, "btnCancel").PerformClick();
            });
            UI.Get<Button>(form, "btnOptions").PerformClick();
            Assert.Equal(2, rowsShown);
            Assert.Equal(2, Sequence.Sequence.Count());
        }
    }
}
