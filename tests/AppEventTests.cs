using System.Collections.Generic;
using Global.GUIHelp;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The app-wide event bus on the common slot, App.Instance.AppEvent[0]. A handler cannot be
    /// unregistered, so each test keys its own EventId and none uses EventId.Toast, which
    /// UsrOBTreeModelTests needs without a listener.
    /// </summary>
    [Collection("App event bus")]
    public class AppEventTests
    {
        private static readonly AppEvent Common = App.Instance.AppEvent[(int)EventChannel.Common];

        [Fact]
        public void CallEvent_ReachesOnlyHandlersRegisteredUnderTheSameId()
        {
            // EventState.Change has the same number as EventId.KeyF1 but is another enum type.
            int calls = 0;
            Common.RegistEvent(EventId.KeyF1, (sender, e) => calls++);

            Common.CallEvent(this, new AppEventArgs(EventState.Change, 0, EventState.Invalid, null, null));
            Assert.Equal(0, calls);

            Common.CallEvent(this, new AppEventArgs(EventId.KeyF1, 0, EventState.Invalid, null, null));
            Assert.Equal(1, calls);
        }

        [Fact]
        public void CallEvent_RunsHandlersOfOneIdInRegistrationOrder()
        {
            var order = new List<string>();
            Common.RegistEvent(EventId.KeyF3, (sender, e) => order.Add("first"));
            Common.RegistEvent(EventId.KeyF3, (sender, e) => order.Add("second"));

            Common.CallEvent(this, new AppEventArgs(EventId.KeyF3, 0, EventState.Invalid, null, null));

            Assert.Equal(new[] { "first", "second" }, order);
        }

        [Fact]
        public void CallEvent_HandsTheStateSetByAHandlerBackToTheCaller()
        {
            Common.RegistEvent(EventId.KeyDelete, (sender, e) => e.State = EventState.Success);
            var args = new AppEventArgs(EventId.KeyDelete, 0, EventState.Invalid, null, null);

            Common.CallEvent(this, args);

            Assert.Equal(EventState.Success, args.State);
        }
    }
}
