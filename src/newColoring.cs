/*
 * Lets the player colour a sprite by touch. A working copy of the sprite texture is made, with
 * every non-black pixel set to fillColor, and touches stamp brush-shaped patches of
 * AppController.c into it, or erase when the remover is on. Update decides when to paint and joins
 * successive drag points into a line of stamps stepSize pixels apart. PaintIt maps each screen
 * point into texture pixels, clips the brush square to the texture and writes the patch. Nothing
 * is painted while a dialogue is open or AppController is not ready to paint.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class newColoring : MonoBehaviour
{
    public enum ACTION
    {
        APPEAR,
        DISAPPEAR
    }

    public enum WORK_ON
    {
        CLICK,
        DRAG
    }

    public bool blankPage;
    public Texture2D brushTexture;
    public WORK_ON workOn;
    public Texture2D originalSpriteTexture;
    /// <summary>
    /// Drag strokes paint only when this is set or the remover is on; a single tap paints without
    /// it.
    /// </summary>
    public bool thisItemSelected;
    Vector2 targetRectPosition_BottomLeft;
    Vector2 touchPos;
    /// <summary>
    /// Set by Awake to 1 for APPEAR and 0 for DISAPPEAR.
    /// </summary>
    float newAlphaVelue;
    [HideInInspector]
    public Color[] pix;
    public bool isColor;
    public Color[] colorValue;
    Sprite tempSprite;
    public bool isshine;
    public static bool matchingDone;
    Vector3 lastTouchMovePosition;
    bool started;
    Color[] brushTextureColor1D;
    /// <summary>
    /// The brush's pixels, regrouped by Awake from a flat row-major array into an [x, y] grid.
    /// </summary>
    Color[,] brushTextureColor;
    [FormerlySerializedAs("XHk")]
    public Color fillColor;
    /// <summary>
    /// Set when a touch lands on this item; the tap branch in Update runs only while it is false.
    /// </summary>
    bool detected;
    [HideInInspector]
    public Texture2D maskedSpriteTexture;
    public Sprite originalSprite;
    Vector2 transformPixelPosition;
    public ACTION action = ACTION.APPEAR;
    /// <summary>
    /// The spacing, in screen pixels, between stamps along a dragged line. It must be at least 1;
    /// at zero or below, the stepping loops in Update never reach their end.
    /// </summary>
    public int stepSize = 1;

    void Awake()
    {
        // Each instance's Awake resets the shared paint colour to cyan.
        AppController.c = Color.cyan;
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = tempSprite.texture;

        brushTextureColor1D = brushTexture.GetPixels();
        brushTextureColor = new Color[brushTexture.width, brushTexture.height];
        for (int y = 0; y < brushTexture.height; y++)
        {
            for (int x = 0; x < brushTexture.width; x++)
            {
                // GetPixels lists rows from the bottom up, so pixel (x, y) sits at y * width + x;
                // in a 40-wide brush, (3, 2) is index 83.
                brushTextureColor[x, y] = brushTextureColor1D[y * brushTexture.width + x];
            }
        }

        // This must run before the corner below is computed, because the corner uses the masked
        // texture's size.
        CreateDummySprite();
        Vector3 pos = Camera.main.WorldToScreenPoint(transform.localPosition);
        transformPixelPosition = new Vector2(pos.x, pos.y);

        // The sprite's bottom-left corner on screen is its centre minus half the texture size
        // after getMWidth and getMHeight; PaintIt recomputes it on every stamp.
        targetRectPosition_BottomLeft = new Vector2(transformPixelPosition.x - AppController.getMWidth(maskedSpriteTexture.width) / 2f,
            transformPixelPosition.y - AppController.getMHeight(maskedSpriteTexture.height) / 2f);

        switch (action)
        {
            case ACTION.APPEAR:
                {
                    newAlphaVelue = 1;
                    break;
                }
            case ACTION.DISAPPEAR:
                {
                    newAlphaVelue = 0;
                    break;
                }
        }
    }

    public void CreateDummySprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;

        int x = originalSpriteTexture.width;
        int y = originalSpriteTexture.height;

        // All painting goes into this separate RGBA32 texture without mipmaps, so PaintIt can
        // still read the outline and the original colours from the untouched original.
        maskedSpriteTexture = new Texture2D(x, y, TextureFormat.RGBA32, false);

        // Unity throws here unless the source texture is readable.
        pix = originalSprite.texture.GetPixels(0, 0, x, y);

        for (int i = 0; i < pix.Length; i++)
        {
            // Only pixels equal to opaque black stay as the outline; every other pixel, dark greys
            // included, takes fillColor.
            if (pix[i] != Color.black)
            {
                pix[i] = fillColor;
            }
        }

        maskedSpriteTexture.SetPixels(pix);
        maskedSpriteTexture.Apply();

        // The masked sprite keeps the original rect, a centred pivot and 100 pixels per unit, and
        // replaces the renderer's sprite, so a second call would take the masked sprite as its
        // original.
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched() && AppController.isReadyToPaint && !AppController._isDialogue)
        {
            touchPos = Utility.getPositionVector2();

            // Single tap on this item
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && !detected)
            {
                // touchPos is used only for the collider test; PaintIt is given
                // Input.mousePosition, the screen-pixel space it compares with WorldToScreenPoint.
                Collider2D[] col = Physics2D.OverlapPointAll(touchPos);
                foreach (Collider2D cl in col)
                {
                    if (cl == GetComponent<Collider2D>())
                    {
                        PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        detected = true;
                        break;
                    }
                }
            }

            // Dragging over this item paints a continuous stroke
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved && workOn == WORK_ON.DRAG)
            {
                Collider2D[] hits = Physics2D.OverlapPointAll(touchPos);
                foreach (Collider2D hit in hits)
                {
                    // In remover mode an unselected item can still be erased by dragging.
                    if (hit == GetComponent<Collider2D>() && (thisItemSelected || AppController.isRemover))
                    {
                        if (started)
                        {
                            Vector3 mouse = Input.mousePosition;
                            float dy = mouse.y - lastTouchMovePosition.y;
                            float dx = mouse.x - lastTouchMovePosition.x;
                            // Slope and intercept are computed before the dx test; at dx = 0 they
                            // are infinite or NaN, but that branch never reads them.
                            float slope = dy / dx;
                            float intercept = mouse.y - slope * mouse.x;

                            if (dx == 0f)
                            {
                                // Vertical stroke: step along y
                                float fromX = lastTouchMovePosition.x;
                                float fromY = lastTouchMovePosition.y;
                                float toY = mouse.y;
                                // The endpoints are swapped so the walk goes upward from the lower
                                // one; x is the same at both ends.
                                if (fromY > toY)
                                {
                                    toY = lastTouchMovePosition.y;
                                    fromX = mouse.x;
                                    fromY = mouse.y;
                                }

                                PaintIt(new Vector2(fromX, fromY));
                                // Example: from y 100 to 107 with stepSize 3, stamps fall at 100,
                                // 103 and 106; a remainder shorter than a step is not stamped.
                                for (int py = (int)fromY + stepSize; py <= (int)toY; py += stepSize)
                                {
                                    PaintIt(new Vector2(fromX, py));
                                }
                            }
                            else if (slope > -1f && slope < 1f)
                            {
                                // Flat stroke: step along x
                                float fromX = lastTouchMovePosition.x;
                                float fromY = lastTouchMovePosition.y;
                                float toX = mouse.x;
                                // Sorting makes x increase; after the first stamp, y comes from
                                // the line equation.
                                if (fromX > toX)
                                {
                                    toX = lastTouchMovePosition.x;
                                    fromX = mouse.x;
                                    fromY = mouse.y;
                                }

                                PaintIt(new Vector2(fromX, fromY));
                                for (int px = (int)fromX + stepSize; px <= (int)toX; px += stepSize)
                                {
                                    // Example: last (100, 100) and mouse (110, 105) give slope 0.5
                                    // and intercept 50, so with stepSize 1 stamps run from (101,
                                    // 100.5) to (110, 105).
                                    PaintIt(new Vector2(px, slope * px + intercept));
                                }
                            }
                            else
                            {
                                // Steep stroke: step along y
                                float fromX = lastTouchMovePosition.x;
                                float fromY = lastTouchMovePosition.y;
                                float toY = mouse.y;
                                // For steep lines the walk steps along y, so no row is skipped
                                // where the line climbs faster than it moves sideways.
                                if (fromY > toY)
                                {
                                    toY = lastTouchMovePosition.y;
                                    fromX = mouse.x;
                                    fromY = mouse.y;
                                }

                                PaintIt(new Vector2(fromX, fromY));
                                float px = fromX;
                                for (int py = (int)fromY + stepSize; py <= (int)toY; py += stepSize)
                                {
                                    // Each y step moves x by stepSize / slope. Example: last (100,
                                    // 100) and mouse (102, 110) give slope 5, so x grows 0.2 per
                                    // row and reaches 102 at y 110.
                                    px += 1f / slope * stepSize;
                                    PaintIt(new Vector2(px, py));
                                }
                            }

                            // The end point becomes the start of the next segment, so consecutive
                            // Moved frames form one connected stroke.
                            lastTouchMovePosition = mouse;
                            maskedSpriteTexture.Apply();
                        }
                        else
                        {
                            // The first Moved frame on the item only records the start point and
                            // stamps there; no line is drawn yet.
                            started = true;
                            lastTouchMovePosition = Input.mousePosition;
                            PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        }
                        detected = true;
                        break;
                    }
                }
            }
            else
            {
                // This branch also runs on Began and Stationary frames, and in CLICK mode on every
                // frame. Ending the touch clears started, so the next drag starts a new stroke
                // instead of drawing a line back to the old point.
                TouchPhase phase = Utility.getTouched_Phase2D(0);
                if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled)
                {
                    started = false;
                }
                detected = false;
            }
        }
    }

    private void PaintIt(Vector2 touchPos)
    {
        // The screen position and corner are refreshed for every stamp, so the mapping follows the
        // object when it moves.
        Vector3 pos = Camera.main.WorldToScreenPoint(transform.localPosition);
        transformPixelPosition = new Vector2(pos.x, pos.y);

        targetRectPosition_BottomLeft = new Vector2(transformPixelPosition.x - AppController.getMWidth(maskedSpriteTexture.width) / 2f,
            transformPixelPosition.y - AppController.getMHeight(maskedSpriteTexture.height) / 2f);

        // DISAPPEAR items are never painted, although the corner above is still updated.
        if (action != ACTION.APPEAR)
        {
            return;
        }

        // The offset from the sprite's centre is divided by localScale.y on both axes to undo
        // scaling; at scale 2, a point 50 pixels right of centre maps to 25.
        Vector2 dPos = new Vector2((touchPos.x - transformPixelPosition.x) / transform.localScale.y + transformPixelPosition.x,
            (touchPos.y - transformPixelPosition.y) / transform.localScale.y + transformPixelPosition.y);

        Vector2 pixelPos = new Vector2(dPos.x - targetRectPosition_BottomLeft.x, dPos.y - targetRectPosition_BottomLeft.y);

        // The brush square is centred on the point after getRWidth and getRHeight; a 40-pixel
        // brush spans 20 pixels each side, using integer halves.
        Vector2 rectMinPos = new Vector2(AppController.getRWidth(pixelPos.x) - brushTexture.width / 2, AppController.getRHeight(pixelPos.y) - brushTexture.height / 2);
        Vector2 rectMaxPos = new Vector2(AppController.getRWidth(pixelPos.x) + brushTexture.width / 2, AppController.getRHeight(pixelPos.y) + brushTexture.height / 2);

        // A Clamp whose bound is the value itself acts as max(0, v) for the starts and as min(v,
        // texture size) for the ends, which clips the square to the texture.
        int startX = Mathf.RoundToInt(Mathf.Clamp(rectMinPos.x, 0, rectMinPos.x));
        int startY = Mathf.RoundToInt(Mathf.Clamp(rectMinPos.y, 0, rectMinPos.y));
        int endX = Mathf.RoundToInt(Mathf.Clamp(rectMaxPos.x, rectMaxPos.x, originalSpriteTexture.width));
        int endY = Mathf.RoundToInt(Mathf.Clamp(rectMaxPos.y, rectMaxPos.y, originalSpriteTexture.height));

        int size_x = endX - startX;
        int size_y = endY - startY;
        // These offsets shift brush lookups when the square is clipped at the left or bottom: a
        // rectMinPos.x of -5 gives startX 0 and brushX 5.
        int brushX = startX - Mathf.RoundToInt(rectMinPos.x);
        int brushY = startY - Mathf.RoundToInt(rectMinPos.y);

        // A square lying past the right or top edge gives a negative size and paints nothing.
        if (size_x >= 0 && size_y >= 0)
        {
            Color[] tempColor = new Color[size_x * size_y];
            Color[] maskedColor = maskedSpriteTexture.GetPixels(startX, startY, size_x, size_y);
            // The brush is read as a 40 by 40 block, and the lookups below use 40 as its row
            // stride.
            Color[] brushColor = brushTexture.GetPixels(0, 0, 40, 40);

            if (AppController.isRemover)
            {
                if (!isColor)
                {
                    tempColor = originalSpriteTexture.GetPixels(startX, startY, size_x, size_y);
                    for (int i = 0; i < tempColor.Length; i++)
                    {
                        if (tempColor[i] != Color.black)
                        {
                            // Under opaque brush pixels, non-black pixels turn transparent; where
                            // the brush is transparent the current masked pixel is kept, and black
                            // outline pixels come back from the original.
                            tempColor[i].a = 0f;
                            // Region index i is row i / size_x and column i % size_x, shifted by
                            // brushY and brushX. Example: size_x 30, brushX 10, brushY 0 and i 65
                            // give brush index 2 * 40 + 5 + 10 = 95.
                            if (brushColor[(i / size_x + brushY) * 40 + i % size_x + brushX].a == 0f)
                            {
                                tempColor[i] = maskedColor[i];
                            }
                        }
                    }
                }
                else
                {
                    // tempColor is still a fresh array of (0, 0, 0, 0) here, so the whole clipped
                    // square becomes transparent whatever the brush shape or outline.
                    for (int i = 0; i < tempColor.Length; i++)
                    {
                        tempColor[i].a = 0f;
                    }
                }
            }
            else if (isColor)
            {
                // Fresh entries are (0, 0, 0, 0), which differ from opaque black in alpha, so
                // every pixel in the square takes the paint colour.
                for (int i = 0; i < tempColor.Length; i++)
                {
                    if (tempColor[i] != Color.black)
                    {
                        tempColor[i] = AppController.c;
                        tempColor[i].a = 1f;
                    }
                }
            }
            else
            {
                // In normal painting the outline is read from the original, so black pixels stay
                // black.
                tempColor = originalSpriteTexture.GetPixels(startX, startY, size_x, size_y);
                for (int i = 0; i < tempColor.Length; i++)
                {
                    if (tempColor[i] != Color.black)
                    {
                        tempColor[i] = AppController.c;
                        tempColor[i].a = 1f;
                        // Outside the brush shape the existing masked colour is kept, forced
                        // opaque.
                        if (brushColor[(i / size_x + brushY) * 40 + i % size_x + brushX].a == 0f)
                        {
                            tempColor[i] = maskedColor[i];
                            tempColor[i].a = 1f;
                        }
                    }
                }
            }

            // The patch is written back and uploaded once per stamp, so each stamp appears on
            // screen straight away.
            maskedSpriteTexture.SetPixels(startX, startY, size_x, size_y, tempColor);
            maskedSpriteTexture.Apply();
        }
    }
}
