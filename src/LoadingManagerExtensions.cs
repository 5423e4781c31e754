using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> Loading 매니저 관련 함수들을 모아놓은 확장 함수 </summary>
public static class LoadingManagerExtensions
{
    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneTag">이동 할 씬의 이름 Enum</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, SceneNames.CoroutineTag sceneTag)
        => owner.LoadScene(sceneTag.StringValue());

    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneTag">이동 할 씬의 이름 Enum</param>
    /// <param name="onBeforeSwitch">로딩 할 씬을 넘기기 전에 호출 할 이벤트</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, SceneNames.CoroutineTag sceneTag, Action onBeforeSwitch)
        => owner.LoadScene(sceneTag.StringValue(), null, onBeforeSwitch);

    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneName">이동 할 씬의 이름</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, string sceneName)
        => owner.LoadScene(sceneName, null, null);

    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneName">이동 할 씬의 이름</param>
    /// <param name="loadingTextKey">로딩 화면에 표시 할 road.txt 내부 텍스트 이름</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, string sceneName, string loadingTextKey)
        => LoadScene(sceneName, null, null, loadingTextKey);

    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneName">이동 할 씬의 이름</param>
    /// <param name="onBeforeLoad">이동 할 씬을 불러오기 전에 호출 할 이벤트</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, string sceneName, Action onBeforeLoad)
        => owner.LoadScene(sceneName, onBeforeLoad, null);

    /// <summary> Loading 매니저를 사용하기 위한 확장 함수 </summary>
    /// <param name="sceneName">이동 할 씬의 이름</param>
    /// <param name="onBeforeLoad">이동 할 씬을 불러오기 전에 호출 할 이벤트</param>
    /// <param name="onBeforeSwitch">로딩 할 씬을 넘기기 전에 호출 할 이벤트</param>
    /// <returns>Loading 매니저의 인스턴스 (<seealso cref="LoadScene(string,System.Action,System.Action,string)"/>)</returns>
    public static LoadingManager LoadScene(this MonoBehaviour owner, string sceneName, Action onBeforeLoad, Action onBeforeSwitch)
        => LoadScene(sceneName, onBeforeLoad, onBeforeSwitch, string.Empty);

    /// <summary> 실질적으로 Loading 매니저를 사용하기 위한 함수</summary>
    /// <param name="sceneName">이동 할 씬의 이름</param>
    /// <param name="onBeforeLoad">이동 할 씬을 불러오기 전에 호출 할 일회성 이벤트</param>
    /// <param name="onBeforeSwitch">로딩 할 씬을 넘기기 전에 호출 할 일회성 이벤트</param>
    /// <param name="loadingTextKey">로딩 화면에 표시 할 road.txt 내부 텍스트 이름</param>
    /// <returns>Loading 매니저의 인스턴스 (Singleton&lt;LoadingManager&gt;.InstanceAwake)</returns>
    private static LoadingManager LoadScene(string sceneName, Action onBeforeLoad, Action onBeforeSwitch, string loadingTextKey)
    {
        // A null result from InstanceAwake means no loading manager exists, so the direct scene
        // load below runs instead.
        if (Singleton<LoadingManager>.InstanceAwake() != null)
        {
            // Callbacks are registered before Execute so they belong to this load; overloads
            // without a text key pass an empty string.
            return Singleton<LoadingManager>.Instance
                .RegisterEvent(onBeforeLoad, onBeforeSwitch)
                .Execute(sceneName, true, true, loadingTextKey);
        }

        // This path keeps the managed order: onBeforeLoad, then the load, then onBeforeSwitch. A
        // null callback is simply skipped.
        if(!object.ReferenceEquals(onBeforeLoad, null))
            onBeforeLoad();
        // Unity finishes this load on the next frame, so onBeforeSwitch below still runs while the
        // current scene is active.
        SceneManager.LoadScene(sceneName);
        if(!object.ReferenceEquals(onBeforeSwitch, null))
            onBeforeSwitch();
        DebugLogger.Log("[Loading Manager] Loading with default scene load system!");

        // Callers get null whenever the loading manager is missing, so anything chained on the
        // return value must check for null first.
        return null;
    }
}
