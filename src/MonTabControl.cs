/*
 * Tab control whose pages can take up the whole control, with no room left for the tab headers,
 * when SimpleMode is set. SimpleModeInDesign decides whether that also happens in the designer.
 * Each setter recreates the window handle so the new layout takes effect.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Drawing.Design;

public class MonTabControl : TabControl
{

    /// <summary>
    /// Arrow keys are reported as non-input keys and left to standard dialog-key processing; every
    /// other key counts as input for the control.
    /// </summary>
    protected override bool IsInputKey(Keys keys)
    {
        if (keys == Keys.Up || keys == Keys.Down || keys == Keys.Left || keys == Keys.Right)
            return false;
        else
            return true;
    }

    private bool m_simpleMode = false;
    [DefaultValue(false)]
    public bool SimpleMode
    {
        get
        {
            return m_simpleMode;
        }
        set
        {
            m_simpleMode = value;
            this.RecreateHandle();
        }
    }
    private bool m_simpleModeInDesign = false;
    [DefaultValue(false)]
    public bool SimpleModeInDesign
    {
        get
        {
            return m_simpleModeInDesign;
        }
        set
        {
            m_simpleModeInDesign = value;
            this.RecreateHandle();
        }
    }

    public override Rectangle DisplayRectangle
    {
        get
        {
            // The page area is the full Width by Height only when SimpleMode is on and either the
            // control runs outside the designer or SimpleModeInDesign is also on. With SimpleMode
            // on and SimpleModeInDesign off, the designer still shows the normal tab layout.
            if (m_simpleMode & (!this.DesignMode || (m_simpleModeInDesign & this.DesignMode)))
            {
                return new Rectangle(0, 0, this.Width, this.Height);
            }
            else
            {
                return base.DisplayRectangle;
            }
        }
    }

}
