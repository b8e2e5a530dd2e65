// Stand-in for Android.Text.Method's IKeyListener and ITransformationMethod: typing into and transforming a TextView's text.
namespace Android.Text.Method
{
    public interface IKeyListener
    {
    }

    public interface ITransformationMethod
    {
    }
}
