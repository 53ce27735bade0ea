/*
 * Lays out each child panel one tableWidth apart horizontally, like pages. Each panel's clip
 * offset is kept opposite to its position so every page's visible area stays fixed. setSelectIndex
 * animates all pages so the selected one lands at x 0. LateUpdate follows running animations and
 * snaps finished pages to their targets. On mouse release after a drag it either changes page or,
 * for vertical drags, animates the current page back to the origin. Outside code sets dragStart
 * and the drag direction.
 */
using UnityEngine;

/// <summary>
/// the table is two.core use of record dragging point,selected to move the index of a record or data.
/// </summary>
public class TablePanel : MonoBehaviour
{
	
	private const float ANIMATION_TIME =	0.5f;

	//the pages how many of the width ratio.
	public const int PAGE_WIDTH_RATIO = 12;
	public bool dragStart = false;

	//we can select the index of table 
	private UIDraggablePanel[] dragPanels;

	//the animation of move.
	private LineAnimation[] lineAnimations;
	//the index of selected.for example if we selected one,we can stored the value to one.thus ,the tablePanelChild is index of selectIndex.
	private int selectIndex;





	//the table width .think of this value as a reference.
	public int  tableWidth;

	//the count of tablePannelChild
	private int num ;
    private bool verticalDrag = false;

    /// <summary>
    /// Per-page flag that is true once the page has been confirmed at its target position and clip
    /// offset. It is false while the page is moving or not yet checked.
    /// </summary>
    private bool[] isAimCoordinates;

    /// <summary>
    /// Content height of each page, including twice the clip softness. It is filled on first use
    /// and then cached.
    /// </summary>
    private float[] panelHights;

	
	void Awake ()
    {
        num = transform.childCount;

        dragPanels = new UIDraggablePanel[num];

        lineAnimations = new LineAnimation[num];

        isAimCoordinates = new bool[num];

        for (int i = 0; i < num; i++)
		{
			
			dragPanels[i] = transform.GetChild(i).GetComponent<UIDraggablePanel>();

			Vector4 clipRange = transform.GetChild(i).GetComponent<UIPanel>().clipRange;

            // Clip x is set to minus the page position, i * tableWidth, so each panel's clip
            // window stays over the same area.
            transform.GetChild(i).GetComponent<UIPanel>().clipRange = new Vector4(-i * tableWidth, 0, clipRange.z, clipRange.w);

            transform.GetChild(i).localPosition = new Vector3(i * tableWidth, 0, 0);

            lineAnimations[i] = TAnimationTool.CheckComponent<LineAnimation>(dragPanels[i].gameObject) as LineAnimation;

            lineAnimations[i].duration = ANIMATION_TIME;

            isAimCoordinates[i] = true;
		
		}
		
	}

    private void initPanelHights()
    {
        if (panelHights != null)
        {
            return;
        }

        panelHights = new float[num];

        for (int i = 0; i < num; i++)
        {

            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform.GetChild(i), transform.GetChild(i));

            float panelHight = bounds.max.y - bounds.min.y;

            UIPanel currentPanel = transform.GetChild(selectIndex).GetComponent<UIPanel>();

            panelHight += 2 * currentPanel.clipSoftness.y;

            panelHights[i] = panelHight;

        }

    }

    public bool checkTableItemsHightIsOverPanelHight()
    {

        initPanelHights();

        UIPanel panel = transform.GetChild(selectIndex).GetComponent<UIPanel>();

        float panelHight = panel.clipRange.w;


        // Returns true when the selected page's padded content height is no larger than its clip
        // height; for example, 380 against a clip of 400 gives true.
        return panelHights[selectIndex] <= panelHight;

    }


    public void Press(bool pressed)
    {
       

       // A new press stops every running page animation so that dragging starts from the current
       // positions.
       if(pressed )
        {
            foreach (LineAnimation animation in lineAnimations)
            {
                if (animation.isPlaying )
                {
                    animation.Stop();
                }
            }
        }

        
    }

    

    public int getSelectIndex()
    {
        return selectIndex;
    }

    public void setSelectIndex(int selectIndex)
    {

        this.selectIndex = selectIndex;

        transform.parent.GetComponent< TablePanelHandler>().setSelectIndex(selectIndex);

        shiftX();

    }

    private void shiftX()
    {
        for (int i = 0; i < num; i++)
        {
            // The target x puts the selected page at 0. With tableWidth 600 and selectIndex 1,
            // page 0 goes to -600 and page 2 to 600.
            int x = (i - selectIndex) * tableWidth;


            Vector3 position = transform.GetChild(i).localPosition;

            lineAnimations[i].from = new Vector3(position.x, position.y, position.z);

            lineAnimations[i].to = new Vector3(x, position.y, position.z); ;

            lineAnimations[i].Play();

            isAimCoordinates[i] = false;

        }

    }

    private void shiftY()
    {
            int i = selectIndex;
            Vector3 position = transform.GetChild(i).localPosition;

            lineAnimations[i].from = new Vector3(position.x, position.y, position.z);

            // Only the selected page moves, back to x 0 and y 0.
            lineAnimations[i].to = new Vector3(0, 0, position.z); ;

            lineAnimations[i].Play();

            isAimCoordinates[i] = false;

       


    }
  
	void LateUpdate () {
		for (int i = 0; i < num; i++)
		{
			if (lineAnimations[i].isPlaying)
            {
				Vector4 clipRange = transform.GetChild(i).GetComponent<UIPanel>().clipRange;

                Vector3 position = transform.GetChild(i).localPosition;

                // While a page animates, its clip offset mirrors its position so the clip window
                // stays in place.
                transform.GetChild(i).GetComponent<UIPanel>().clipRange = new Vector4(-position.x, -position.y, clipRange.z, clipRange.w);
        }
            else if (!dragStart &&!isAimCoordinates[i]) 
            {
                // After an animation ends, and while no drag is active, the page is snapped to its
                // column x and clip offset. It is marked done only on a later frame that finds
                // both values already matching.
                int x = (i - selectIndex) * tableWidth;

                Vector3 position = transform.GetChild(i).localPosition;


                Vector4 clipRange = transform.GetChild(i).GetComponent<UIPanel>().clipRange;

                if (x == position.x && clipRange.x == -x && clipRange.y == -position.y )
                {
                    isAimCoordinates[i] = true;
                }
                else
                {
                    transform.GetChild(i).localPosition = new Vector3(x, position.y, position.z);

                    transform.GetChild(i).GetComponent<UIPanel>().clipRange = new Vector4(-x, -position.y, clipRange.z, clipRange.w);
                }


            }

		}


         if (Input.GetMouseButtonUp(0) && dragStart)
         {

            if (!verticalDrag)
            {

                float cx = transform.GetChild(0).localPosition.x;

                float ax = -selectIndex * tableWidth; //selectIndex starts 0.

                // The offset is measured on page 0 as its real x minus where it should sit for the
                // current index. Dragging left gives a negative offset.
                float tx = cx - ax;//tx和cx的方向相反 cx是real childCoordinate，ax is fixd

                //the offset is larget than tableWidth/PAGE_WIDTH_RATIO,and change selectIndex;
                if (System.Math.Abs(tx) >= tableWidth / PAGE_WIDTH_RATIO)
                {
                    if (tx < 0 && selectIndex < this.num - 1)
                    {
                        selectIndex++;

                    }
                    else if (tx > 0 && selectIndex > 0)
                    {
                        selectIndex--;

                    }

                }

                // This is called even when the index did not change, so a short drag animates the
                // pages back into place.
                setSelectIndex(selectIndex);
            }
            else 
            {
                if (checkTableItemsHightIsOverPanelHight())
                {
                    shiftY();
                   
                }
            }

        

            this.dragStart = false;
        }


    }

    public void setVerticalDrag(bool isVerticalDrag)
    {
        this.verticalDrag = isVerticalDrag;
    }

    public bool isVerticalDrag()
    {
        return verticalDrag;
    }
}
