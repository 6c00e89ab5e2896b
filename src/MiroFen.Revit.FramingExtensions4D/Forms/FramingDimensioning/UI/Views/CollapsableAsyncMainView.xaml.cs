/*
 * Hosts an AsyncMainViewModel in a window that a collapse button from the window template toggles
 * between its expanded width and a narrow fixed width. The expanded width is taken from the first
 * SizeChanged after the initial layout. From then on the window sizes only its height to content,
 * and a collapse requested earlier through SetStartAsCollapsed is applied at that point. Once the
 * native handle exists, rounded corners are switched off through the DWM API and the minimize and
 * maximize buttons are hidden.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiroFen.Wpf.Preload;
using MiroFen.Wpf.Styles.Controls;
using MiroFen.Wpf.Extensions;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class CollapsableAsyncMainView : Window
{
    /// <summary>
    /// Expanded width, captured once by OnWindowSizeChanged; zero means it has not been captured
    /// yet.
    /// </summary>
    private          double _widthOnStart;
    /// <summary>
    /// Set by SetStartAsCollapsed and cleared once the collapse has been applied again after the
    /// width capture.
    /// </summary>
    private          bool   _startCollapsed;
    private readonly double _widthCollapsed = 59;

    private enum DwmWindowCornerPreference
    {
        DWMWCP_DEFAULT    = 0,
        DWMWCP_DONOTROUND = 1,
        DWMWCP_ROUND      = 2,
        DWMWCP_ROUNDSMALL = 3,
    }

    [DllImport("dwmapi.dll")]
    private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

    private string _title = string.Empty;

    public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string? title = null)
    {
        _title = title;

        Preloader.Load();

        InitializeComponent();

        DataContext     =  viewModel;
        SizeChanged     += OnWindowSizeChanged;
        SourceInitialized += OnSourceInitialized; // HIER ist der HWND bereits verfügbar
    }

    // Wird aufgerufen, sobald der native Fenster-Handle existiert
    private void OnSourceInitialized(object? sender, EventArgs e)
    {
        var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
        SetWindowSharpCorners(hwnd);
    }

    private void SetWindowSharpCorners(nint hwnd)
    {
        var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
        // Attribute 33 takes a four-byte value, so the int-backed enum is passed by reference with
        // sizeof(int) as its size.
        DwmSetWindowAttribute(hwnd, 33 /* DWMWA_WINDOW_CORNER_PREFERENCE */, ref preference, sizeof(int));
    }

    /// <summary>
    /// Expects the sender to be an element inside this window's template, so that its
    /// TemplatedParent is the window itself.
    /// </summary>
    private void OnCloseClick(object sender, RoutedEventArgs e) => ((Window)((FrameworkElement)sender).TemplatedParent).Close();

    protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
        double windowNewWidth      = e.NewSize.Width;
        double windowPreviousWidth = e.PreviousSize.Width;

        // Example: a first change from 0 to 400 is skipped because the previous width is 0, and a
        // later change from 400 to 420 stores 420 as the expanded width. Because _widthOnStart is
        // then nonzero, the width changes made below do not enter this branch again.
        if (_widthOnStart == 0 && windowPreviousWidth != 0)
        {
            _widthOnStart = windowNewWidth;

            // Switch to fixed width mode
            SizeToContent = SizeToContent.Height;
            Width         = windowNewWidth;

            // Apply deferred collapsed state if requested
            if (_startCollapsed)
            {
                // Repeats the collapse after the width capture; by now the template exists, so the
                // button icon is switched as well.
                SetStartAsCollapsed();
                _startCollapsed = false;
            }
        }
    }

    public override void OnApplyTemplate()
    {
        if (GetTemplateChild("btnCollapse") is Button btnCollapse)
        {
            btnCollapse.Click += btnCollapseClick;
        }

        base.OnApplyTemplate();
    }

    public void SetStartAsCollapsed()
    {
        _startCollapsed = true;

        Width = _widthCollapsed;

        // Before the template is applied no button is found, so only the width changes; the icon
        // is switched on the later call from OnWindowSizeChanged.
        if (GetTemplateChild("btnCollapse") is Button btnCollapse)
        {
            // Switch toggle button image
            XamlImage iconControl = (btnCollapse.Content as XamlImage)!;
            iconControl.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
        }
    }

    public bool IsCollapsed()
    {
        // Allows a difference of less than one unit, so a width of 59.4 counts as collapsed.
        return Math.Abs(Width - _widthCollapsed) < 1; // nearly equal      
    }

    private void btnCollapseClick(object sender, RoutedEventArgs e)
    {
        // Compares exactly with the collapsed width, so any other width, for example 59.4,
        // collapses the window instead of expanding it.
        if (Width == _widthCollapsed) // is _widthCollapsed
        {
            // Set to ExpandedMode
            Width = _widthOnStart;

            //Switch toggle button image
            XamlImage iconControl = (((sender as Button)!.Content) as XamlImage)!;
            iconControl.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
        
            Title = _title;
        }
        else
        {
            // Set to CollapsedMode
            Width = _widthCollapsed;

            //Switch toggle button image
            XamlImage iconControl = (((sender as Button)!.Content) as XamlImage)!;
            iconControl.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            
            // The title stays blank while the window is collapsed and is restored from _title on
            // expanding.
            Title = "";
        }
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        // base.OnSourceInitialized raises SourceInitialized, so the corner preference is set
        // before the buttons are hidden.
        base.OnSourceInitialized(e);
        this.HideMinimizeAndMaximizeButtons();
    }
}
