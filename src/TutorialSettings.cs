/*
 * Editor-serialized data for a level's tutorial: title, pages with optional title and image
 * overrides, a default image, and flags for breaking news and showing the HUD on close. Its active
 * flag is not stored here but forwarded to the TutorialLoader. When opened in the level editor,
 * localization keys drop a Tutorials/ prefix.
 */
using Framework.Levels;
using System;
using System.Collections.Generic;
using UnityEngine;

[SerializeInEditor("Tutorial Settings")]
public class TutorialSettings : BaseComponent, IEditorUpdate
{
    [SerializeInEditor]
    private LocalizableString title = new LocalizableString();

    [SerializeInEditor]
    private bool showBreakingNews = true;

    [SerializeInEditor]
    private List<Page> pages = new List<Page>();

    [SerializeInEditor]
    private Image defaultImage;

    [SerializeField]
    private TutorialLoader loader;

    [SerializeInEditor]
    public bool ShowHudOnClose = true;

    /// <summary>
    /// The editor serializes this property, so a loaded value is written straight into the loader.
    /// </summary>
    [SerializeInEditor]
    private bool isActive
    {
        get
        {
            return loader.IsActive;
        }

        set
        {
            loader.IsActive = value;
        }
    }

    public List<Page> Pages
    {
        get
        {
            return pages;
        }
    }

    public bool HasPages
    {
        get
        {
            return pages.Count > 0;
        }
    }

    public LocalizableString Title
    {
        get
        {
            return title;
        }
    }

    public Image DefaultImage
    {
        get
        {
            return defaultImage;
        }
    }

    public bool ShowBreakingNews
    {
        get
        {
            return showBreakingNews;
        }
    }

    public void Start()
    {
        loader.IsActive = isActive;
    }

    public void OnEditorOpen()
    {
        // Replace removes every occurrence of the prefix, so keys stored with or without it end up
        // the same. Pages without a title get a new one before their key is trimmed.
        title.Key = title.Key.Replace("Tutorials/", "");
        foreach (var page in pages)
        {
            page.Text.Key = page.Text.Key.Replace("Tutorials/", "");
            if (page.Title == null)
            {
                page.Title = new LocalizableString();
            }
            page.Title.Key = page.Title.Key.Replace("Tutorials/", "");
        }
    }

    public void OnEditorUpdate()
    {
    }

    public void OnEditorClose()
    {
    }

    public class Page
    {
        public bool OverrideTitle;

        public bool OverrideImage;

        public Image Image;

        public LocalizableString Title = new LocalizableString();

        public LocalizableString Text = new LocalizableString();
    }

    public enum Image
    {
        None, Contamination, Crawler, CrawlerJump, Overlord, OverlordExplode, OverlordRun, OverlordJump, OverlordScream, OverlordSpit, Tank, Explode, Run, Jump, Scream, Spit, Sacrifice,
        OverlordScreamRunJump, Monolith
    }
}
