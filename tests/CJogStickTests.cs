/*
 * Tests the jog-stick control by hosting it on a shown form and recording every position event it
 * raises into a list, so each test inspects the latest one. A subclass calls the control's
 * protected mouse handlers directly to stand in for pointer presses, drags and releases on the
 * knob. Reflection drives the child labels' protected handlers the same way. The assembly
 * attribute makes the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JogStick;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JogStick.Tests
{
    /// <summary>
    /// Drives the control's protected mouse handlers as the pointer would.
    /// </summary>
    class DrivenJogStick : CJogStick
    {
        public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        /// <summary>
        /// Refresh forces an immediate repaint after each move, so the control's painted state is
        /// current before a test checks events.
        /// </summary>
        public void Drag(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); Refresh(); }
        /// <summary>
        /// The release point is (0,0), so the tests expect a release to centre the stick wherever
        /// the pointer is.
        /// </summary>
        public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
    }

    public class CJogStickTests : IDisposable
    {
        // At the default 84 px the knob is centred at 42, 42 and travels 5 px each way.
        const int Centre = 42;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own form, control and
        /// event list.
        /// </summary>
        readonly Form form = new Form();
        readonly DrivenJogStick jogStick = new DrivenJogStick();
        readonly List<JogStickPositionEventArgs> events = new List<JogStickPositionEventArgs>();

        public CJogStickTests()
        {
            jogStick.JogStickPosition += (sender, e) => events.Add(e);
            form.Controls.Add(jogStick);
            // Showing the form and pumping pending messages lets the control load and raise its
            // initial event before any test acts.
            form.Show();
            Application.DoEvents();
            jogStick.Refresh();
        }

        public void Dispose() { form.Dispose(); }

        Label LabelNamed(string name) { return (Label)jogStick.Controls[name]; }

        static void RaiseOn(Label label, string handler)
        {
            // OnMouseDown and OnMouseUp are protected on Control, so only reflection reaches them
            // on a plain Label. Invoke still dispatches to any override, and the point (1,1) lies
            // inside the label.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        // Checks the last event's position, and that its properties carry the same as its fields.
        JogStickPositionEventArgs AssertLastAt(JogStickPositionValue position)
        {
            // This throws if no event was recorded.
            JogStickPositionEventArgs last = events[events.Count - 1];
            Assert.Equal(position, last.Position);
            Assert.Equal(position, last.JogStickPositionValue);
            Assert.Equal(last.State, last.JogStickState);
            return last;
        }

        void AssertLast(JogStickPositionValue position, JogStickState state)
        {
            Assert.Equal(state, AssertLastAt(position).State);
        }

        [Fact]
        public void ShownControlHoldsFourLabelsAndStartsCentred()
        {
            // Select keeps the order of the names, so right, left, top and bottom must read X+,
            // X-, Y+ and Y- in that order.
            Assert.Equal(new[] { "X+", "X-", "Y+", "Y-" },
                new[] { "lblRight", "lblLeft", "lblTop", "lblBottom" }.Select(n => LabelNamed(n).Text));
            // Fails unless loading raised exactly one event.
            JogStickPositionEventArgs load = Assert.Single(events);
            Assert.Equal(JogStickPositionValue.Centered, load.Position);
            Assert.Equal(JogStickState.Released, load.State);
        }

        [Fact]
        public void DraggingTheKnobPastItsTravelRaisesThatSideAndReleaseCentres()
        {
            // Each target lies 20 px from the centre on one axis only, four times the 5 px travel,
            // so it is well past the limit on that side.
            var drags = new Dictionary<Point, JogStickPositionValue>
            {
                { new Point(Centre + 20, Centre), JogStickPositionValue.PositionRight },
                { new Point(Centre - 20, Centre), JogStickPositionValue.PositionLeft },
                { new Point(Centre, Centre - 20), JogStickPositionValue.PositionTop },
                { new Point(Centre, Centre + 20), JogStickPositionValue.PositionBottom },
            };
            foreach (var drag in drags)
            {
                jogStick.Press(Centre, Centre);
                jogStick.Drag(drag.Key.X, drag.Key.Y);
                AssertLast(drag.Value, JogStickState.Pushed);
                jogStick.Release();
                AssertLast(JogStickPositionValue.Centered, JogStickState.Released);
            }
        }

        [Fact]
        public void FirstMoveLocksTheAxis()
        {
            jogStick.Press(Centre, Centre);
            // The first move is 20 px right and 2 px down, so the horizontal axis is chosen. The
            // later move 30 px down would read as bottom if the axis were not locked.
            jogStick.Drag(Centre + 20, Centre + 2);
            AssertLast(JogStickPositionValue.PositionRight, JogStickState.Pushed);
            jogStick.Drag(Centre + 20, Centre + 30);
            Assert.DoesNotContain(events, e => e.Position == JogStickPositionValue.PositionBottom);
        }

        [Fact]
        public void PressOutsideTheKnobStartsNoDrag()
        {
            // (2,2) is 40 px from the knob centre on both axes, outside the knob, so the drag that
            // follows must add nothing to the single load event.
            jogStick.Press(2, 2);
            jogStick.Drag(Centre + 20, 2);
            Assert.Single(events);
            jogStick.Release();
            AssertLast(JogStickPositionValue.Centered, JogStickState.Released);
        }

        [Fact]
        public void PressingASideLabelRaisesThatSideAndReleaseCentres()
        {
            var labels = new Dictionary<string, JogStickPositionValue>
            {
                { "lblRight", JogStickPositionValue.PositionRight },
                { "lblLeft", JogStickPositionValue.PositionLeft },
                { "lblTop", JogStickPositionValue.PositionTop },
                { "lblBottom", JogStickPositionValue.PositionBottom },
            };
            foreach (var label in labels)
            {
                RaiseOn(LabelNamed(label.Key), "OnMouseDown");
                // Label presses are checked for position only, not for state.
                AssertLastAt(label.Value);
                RaiseOn(LabelNamed(label.Key), "OnMouseUp");
                AssertLastAt(JogStickPositionValue.Centered);
            }
        }

        [Fact]
        public void LabelChoicesHideOrRenameASide()
        {
            jogStick.LabelTextRight = JogStickLabelSelection.None;
            jogStick.LabelTextTop = JogStickLabelSelection.ZPlus;
            jogStick.Refresh();
            Assert.False(LabelNamed("lblRight").Visible);
            Assert.True(LabelNamed("lblTop").Visible);
            Assert.Equal("Z+", LabelNamed("lblTop").Text);
        }

        [Fact]
        public void ControlStaysSquareAndAboveItsMinimum()
        {
            // A 150 by 120 request grows to 150 by 150, so the larger side wins. A 40 by 30
            // request is raised to the 84 px minimum.
            jogStick.Size = new Size(150, 120);
            Assert.Equal(new Size(150, 150), jogStick.Size);
            jogStick.Size = new Size(40, 30);
            Assert.Equal(new Size(84, 84), jogStick.Size);
        }
    }
}
