/*
 * Checks that the bound Com.Dravavex types reach their Java side and come back: chained setters
 * return the same object and the getters read the values set, a report category keeps its
 * subcategories, and the lowercase com.dravavex types show what the managed calls did on the other
 * side.
 */
using Com.Dravavex.Bug;
using Com.Dravavex.Bug.Model;
using Com.Dravavex.Bug.Settings;
using Com.Dravavex.Chat.Settings;
using Com.Dravavex.Survey;
using Xunit;

namespace Obdedor.Tests
{
    public class BindingsTests
    {
        [Fact]
        public void AttachmentTypesAreSetAndReadBackThroughJava()
        {
            var state = new AttachmentTypesState(true, false, true);

            // Each setter returns the object it was called on, so the calls chain.
            Assert.Same(state, state.SetImageFromGalleryEnabled(true).SetScreenRecordingEnabled(false));
            Assert.True(state.IsScreenshotEnabled);
            Assert.True(state.IsImageFromGalleryEnabled);
            Assert.False(state.IsScreenRecordingEnabled);
        }

        [Fact]
        public void AttachmentParamsAreSetAndReadBackThroughJava()
        {
            var parameters = new AttachmentsTypesParams().SetAllowTakeExtraScreenshot(true).SetAllowScreenRecording(true);

            // A flag that was never set reads back as false.
            Assert.False(parameters.IsShouldTakesInitialScreenshot);
            Assert.True(parameters.IsAllowTakeExtraScreenshot);
            Assert.False(parameters.IsAllowAttachImageFromGallery);
            Assert.True(parameters.IsAllowScreenRecording);
        }

        [Fact]
        public void ReportCategoriesKeepTheirSubCategories()
        {
            var category = ReportCategory.Instance.WithLabel("Bug").WithIcon(7);
            // Subs is a live list, so an added subcategory stays in it.
            category.Subs.Add(ReportCategory.Instance.WithLabel("Crash"));

            Assert.Equal("Bug", category.Label);
            Assert.Equal(7, category.Icon);
            Assert.Equal("Crash", Assert.Single(category.Subs).Label);
        }

        [Fact]
        public void InvokeOpensTheReportScreen()
        {
            // Reset first, so the assertion shows that Invoke set the flag.
            com.dravavex.bug.BugReporting.ReportScreenOpen = false;

            BugReporting.Invoke();

            Assert.True(com.dravavex.bug.BugReporting.ReportScreenOpen);
        }

        [Fact]
        public void ShowingASurveyCallsTheManagedCallback()
        {
            var callback = new OnShowCallback();

            // Handle is the Java peer of the managed callback; Shown counts each OnShow, which
            // must come exactly once here.
            com.dravavex.survey.Surveys.show(callback.Handle);

            Assert.Equal(1, callback.Shown);
        }

        /// <summary>
        /// Deriving from Java.Lang.Object gives the callback the Handle passed above.
        /// </summary>
        class OnShowCallback : Java.Lang.Object, IOnShowCallback
        {
            public int Shown { get; private set; }

            public void OnShow() => Shown++;
        }
    }
}
