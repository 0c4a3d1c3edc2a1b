/*
 * Snaps a horizontally paged stage-menu scroll view to whole pages. Dragging records the first
 * touch, and Update follows the latest touch and calls smartSnap once every touch has ended.
 * smartSnap moves one page in the swipe direction when the swipe is long enough. snapToPage clamps
 * the page number, animates the container's anchored position and updates the page bullets.
 */
using UnityEngine;
using System.Collections;

public class SnapScrollviewToPage : MonoBehaviour {
    public static int currentPage = 0;
	private float snapPageDuration = 0.2f;
    private static SnapScrollviewToPage _instance = null;
    public static SnapScrollviewToPage Instance {
        get {
            if(_instance == null)
                _instance = (SnapScrollviewToPage) Resources.FindObjectsOfTypeAll(typeof(SnapScrollviewToPage))[0];

            return _instance;
        }
    }
    private static RectTransform m_containerRect;
    private Vector2 finalTouch;
    private bool dragStarted = false;

    private Vector2 firstTouch;

    public static float getPageSize() {
        // Container width divided by StageMenu.pages, e.g. 3240 / 3 = 1080.
        return containerRect.sizeDelta.x/StageMenu.pages;
    }

    public static void setZero() {
        containerRect.anchoredPosition = Vector2.zero;
    }

    private static RectTransform containerRect {
        get {
            if(m_containerRect == null)
                m_containerRect = StageMenu.Instance.LevelButtonsContainer.GetComponent<RectTransform>();

            return m_containerRect;
        }
    }

    /// <summary>
    /// hard snaps only to the closest page
    /// </summary>
    public void snapToNearest() {
        if(containerRect != null) 
            snapToPage(Mathf.RoundToInt(Mathf.Abs(containerRect.anchoredPosition.x)/getPageSize()));

        dragStarted = false;
    }

    public void smartSnap() {
        int curPage = currentPage;
        Vector2 dist = finalTouch - firstTouch;
        // Screen.width is an int, so this is integer division, e.g. 1080 / 17 = 63 pixels. A swipe
        // to the right goes back a page and a swipe to the left goes forward; snapToPage clamps
        // out-of-range pages.
        float actThreshold = Screen.width/17;
        if(dist.x > actThreshold && curPage - 1 <= StageMenu.pages)
            snapToPage(curPage - 1);
        else if(dist.x < -actThreshold && curPage + 1 >= 0)
            snapToPage(curPage + 1);
        else
            snapToPage(curPage);

        dragStarted = false;
        finalTouch = Vector2.zero;
        firstTouch = Vector2.zero;
    }

    public void Update() {
        if(dragStarted) {
            if(Input.touchCount > 0)
                finalTouch = Input.touches[0].position;
            else {
                dragStarted = false;
                smartSnap();
            }
        }
    }
        
    static public void snapToPage(int page) {
        if(page > StageMenu.pages-1) page = StageMenu.pages-1;
        if(page < 0) page = 0;

        Vector2 desiredPosition;
        // The last page lines up the container's right edge with the screen's right edge instead
        // of using a multiple of the page size.
        if(page >= StageMenu.pages-1 && StageMenu.pages > 1) {
            desiredPosition = new Vector2(Screen.width - containerRect.sizeDelta.x, containerRect.sizeDelta.y);
        }
        else
            desiredPosition = new Vector2(-getPageSize()*page, containerRect.sizeDelta.y); 

        Instance.StopAllCoroutines();
        if(containerRect != null) Instance.StartCoroutine(Instance.snapToPageAnimationTo(desiredPosition));
        currentPage = page;
        StageMenu.SetScrollBulletActive(page);
    }
		
    private IEnumerator snapToPageAnimationTo(Vector2 desiredPosition) {
        Vector2 startingPosition = containerRect.anchoredPosition;
        // Duration scales with distance, 0.2 s per page, so two pages take 0.4 s; when the
        // container is already in place the duration is 0 and the loop is skipped.
        float currentSnapPageDuration = snapPageDuration * Mathf.Abs((desiredPosition - startingPosition).x) / getPageSize();
        float bigDelta = 0;

        Debug.Log("snapping: " + currentSnapPageDuration);
        while(bigDelta < currentSnapPageDuration){
            bigDelta += Time.deltaTime;
            var newPos = Vector2.Lerp(startingPosition, desiredPosition, bigDelta/currentSnapPageDuration);
            containerRect.anchoredPosition = newPos;
            yield return null;
        }

        containerRect.anchoredPosition = desiredPosition;

        yield return null;
    }

    public void DebugLog(string x) {
        Debug.Log(x);
    }

    public void Dragging() {
        // Only the first call of a drag records the start touch; later calls during the same drag
        // do nothing.
        if(!dragStarted) {
            dragStarted = true;
            if(Input.touchCount > 0) {
                firstTouch = Input.touches[0].position;
            }
        }
    }
}
