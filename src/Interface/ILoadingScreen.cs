/*
 * Loading screen contract: fades in, fades out alongside an AsyncOperation, reports duration,
 * forces visibility, raises FadeDone.
 */
using UnityEngine;
using UnityEngine.Events;

namespace EduUtils.Interface {
    public interface ILoadingScreen {
        event UnityAction<ILoadingScreen, int> FadeDone;

        void startFadeIn();
        void startFadeOut(AsyncOperation op);

        float getDuration();
        void forceVisible(bool visible);
    }
}
