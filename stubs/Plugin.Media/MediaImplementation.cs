// Stand-in for Plugin.Media's gallery and camera: a photo is the file the phone was handed, once.
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation
    {
        /// <summary>
        /// The file the next pick or take returns, set by the phone's `photo` command; null
        /// returns no photo, as when the user cancels.
        /// </summary>
        public string NextPhotoPath { get; set; }

        public Task Initialize()
        {
            // The phone has no picker or camera to set up.
            return Task.CompletedTask;
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options)
        {
            return Task.FromResult(TakeNextPhoto());
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(TakeNextPhoto());
        }

        private MediaFile TakeNextPhoto()
        {
            // The phone's file is returned as handed, whatever PhotoSize asks.
            var path = NextPhotoPath;
            NextPhotoPath = null;
            return path == null ? null : new MediaFile(path);
        }
    }
}
