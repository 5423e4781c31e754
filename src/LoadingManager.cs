/*
 * Shows a loading overlay while switching scenes: Execute activates the object, makes the overlay
 * transparent and starts LoadSceneRoutine, which fades in, runs the before callback, loads the
 * scene, fades out, runs the after callback and then hides itself. Call RegisterEvent before
 * Execute, since with asynchronous loading off the routine runs to its end inside StartCoroutine
 * without ever yielding.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingManager : Singleton<LoadingManager>
{
    [Header("LAYOUT")]
    [SerializeField]
    private CanvasGroup _CanvasGroup;
    [SerializeField]
    private Text UILoadingInformation;
    /// <summary>
    /// RegisterEvent replaces this rather than adding to it, and only this callback is cleared
    /// after it runs, so the after callback fires again on later loads.
    /// </summary>
    private event Action BeforeOperation;
    private event Action AfterOperation;


    // 加载中
    // ---------------------------------------------------------------

    /// <summary>
    /// CG淡入淡出效果, 协程异步加载场景
    /// </summary>
    /// <param name="sceneName">场景名称</param>
    public LoadingManager Execute(string sceneName, bool _sceneFadeEnable = true, bool _blockSence = true, string _loadingInformation = "")
    {
        // The object must be active before StartCoroutine, because Unity will not start a
        // coroutine on an inactive GameObject.
        transform.gameObject.SetActive(true);

        if (UILoadingInformation != null)
        {
            UILoadingInformation.text = _loadingInformation;
        }

        _CanvasGroup.alpha = 0.0f;
        // _sceneFadeEnable arrives as HoldAfterLoad and _blockSence arrives as LoadScene.
        StartCoroutine(LoadSceneRoutine(sceneName, _sceneFadeEnable, _blockSence));

        return this;
    }

    /// <summary>
    /// 淡入淡出效果, 协程异步加载场景
    /// </summary>
    /// <param name="SceneName">场景名称</param>
    /// <param name="HoldAfterLoad">是否淡入并在加载后停留</param>
    /// <param name="LoadScene">是否异步加载并淡出</param>
    /// <returns></returns>
    private IEnumerator LoadSceneRoutine(string SceneName, bool HoldAfterLoad, bool LoadScene)
    {
        if (LoadScene)
        {
            if (HoldAfterLoad)
            {
                // 淡入效果
                while (_CanvasGroup.alpha < 1)
                {
                    // Alpha rises by five per second, so a full fade-in takes about 0.2 seconds.
                    _CanvasGroup.alpha = Mathf.Clamp(_CanvasGroup.alpha + Time.smoothDeltaTime * 5, 0.0f, 1.0f);

                    yield return null;
                }
            }
            else
            {
                yield return null;
            }
        }

        if (BeforeOperation != null)
        {
            BeforeOperation();
            BeforeOperation = null;
        }

        if (LoadScene)
        {
            //启动异步属性
            AsyncOperation SceneOperation = SceneManager.LoadSceneAsync(SceneName);
            SceneOperation.allowSceneActivation = false;

            // 如果场景没有加载9成
            float LoadStartTime = Time.time;
            // While activation is held back, progress stops at 0.9, so this loop ends once loading
            // is done but before the scene switches.
            while (SceneOperation.progress < 0.9f)
            {
                yield return null;
            }

            _CanvasGroup.alpha = 1.0f;

            if (HoldAfterLoad)
            {
                // 加载至少持续一秒
                float HoldDuration = Mathf.Clamp(1f - (Time.time - LoadStartTime), 0, 1f);
                yield return new WaitForSeconds(HoldDuration);
            }

            SceneOperation.allowSceneActivation = true;

            // Waits one frame so the new scene is showing before the overlay fades out.
            yield return null;

            // 淡出效果, 当显示场景时激活后面的透明
            while (_CanvasGroup.alpha > 0f)
            {
                _CanvasGroup.alpha = Mathf.Clamp(_CanvasGroup.alpha - Time.deltaTime * 5, 0f, 1f);
                yield return null;
            }
        }
        else
        {
            // 不淡入淡出, 不使用异步
            SceneManager.LoadScene(SceneName, LoadSceneMode.Single);
        }

        if (!ReferenceEquals(AfterOperation, null))
        {
            AfterOperation();
        }

        // Deactivating the object also ends this coroutine, so this must stay the last step.
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// 注册加载前与后的事件
    /// </summary>
    /// <param name="BEFORE_OPERATION">注册加载前事件</param>
    /// <param name="AFTER_OPERATION">注册加载后事件</param>
    public LoadingManager RegisterEvent(Action BEFORE_OPERATION, Action AFTER_OPERATION)
    {
        BeforeOperation = BEFORE_OPERATION;
        AfterOperation = AFTER_OPERATION;

        return this;
    }
}
