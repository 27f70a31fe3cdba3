/*
 * Receives the results of a video request made with ADManager.showVideo(ADCallback, index); each
 * call carries the index the request was made with.
 */
public interface ADCallback
{
    void onVideoComplete(int index);

    void onVideoFailed(int index);

    void onVideoClose(int index);

    void onVideoShow(int index);
}
