// Stands in for the SDK's Java class com.dravavex.chat.settings.AttachmentTypesState: which attachments a chat allows.
namespace com.dravavex.chat.settings
{
    public class AttachmentTypesState
    {
        bool _screenshotEnabled;
        bool _imageFromGalleryEnabled;
        bool _screenRecordingEnabled;

        public AttachmentTypesState()
        {
        }

        public AttachmentTypesState(bool screenshotEnabled, bool imageFromGalleryEnabled, bool screenRecordingEnabled)
        {
            _screenshotEnabled = screenshotEnabled;
            _imageFromGalleryEnabled = imageFromGalleryEnabled;
            _screenRecordingEnabled = screenRecordingEnabled;
        }

        public bool isScreenshotEnabled() => _screenshotEnabled;

        public bool isImageFromGalleryEnabled() => _imageFromGalleryEnabled;

        public bool isScreenRecordingEnabled() => _screenRecordingEnabled;

        // Each setter returns the object, so calls chain.
        public AttachmentTypesState setScreenshotEnabled(bool value)
        {
            _screenshotEnabled = value;
            return this;
        }

        public AttachmentTypesState setImageFromGalleryEnabled(bool value)
        {
            _imageFromGalleryEnabled = value;
            return this;
        }

        public AttachmentTypesState setScreenRecordingEnabled(bool value)
        {
            _screenRecordingEnabled = value;
            return this;
        }
    }
}
