// Stands in for the SDK's Java class com.dravavex.bug.settings.AttachmentsTypesParams: which attachments a report allows.
namespace com.dravavex.bug.settings
{
    public class AttachmentsTypesParams
    {
        bool _shouldTakesInitialScreenshot;
        bool _allowTakeExtraScreenshot;
        bool _allowAttachImageFromGallery;
        bool _allowScreenRecording;

        public AttachmentsTypesParams()
        {
        }

        public AttachmentsTypesParams(bool shouldTakesInitialScreenshot, bool allowTakeExtraScreenshot, bool allowAttachImageFromGallery, bool allowScreenRecording)
        {
            _shouldTakesInitialScreenshot = shouldTakesInitialScreenshot;
            _allowTakeExtraScreenshot = allowTakeExtraScreenshot;
            _allowAttachImageFromGallery = allowAttachImageFromGallery;
            _allowScreenRecording = allowScreenRecording;
        }

        public bool isShouldTakesInitialScreenshot() => _shouldTakesInitialScreenshot;

        public bool isAllowTakeExtraScreenshot() => _allowTakeExtraScreenshot;

        public bool isAllowAttachImageFromGallery() => _allowAttachImageFromGallery;

        public bool isAllowScreenRecording() => _allowScreenRecording;

        // Each setter returns the object, so calls chain.
        public AttachmentsTypesParams setShouldTakesInitialScreenshot(bool value)
        {
            _shouldTakesInitialScreenshot = value;
            return this;
        }

        public AttachmentsTypesParams setAllowTakeExtraScreenshot(bool value)
        {
            _allowTakeExtraScreenshot = value;
            return this;
        }

        public AttachmentsTypesParams setAllowAttachImageFromGallery(bool value)
        {
            _allowAttachImageFromGallery = value;
            return this;
        }

        public AttachmentsTypesParams setAllowScreenRecording(bool value)
        {
            _allowScreenRecording = value;
            return this;
        }
    }
}
