/*
 * Describes one site record: url and display url, IP, site, category and sub-category numbers,
 * name and description pairs, an optional bitmap, language flags, allow and blacklist values, scan
 * and insert dates, and script and comment texts.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public partial class Result
{
    public int? Id { get; set; }

    public string? Url { get; set; }

    public string? DisplayUrl { get; set; }

    public string? SiteIp { get; set; }

    public int SiteId { get; set; }

    public int? CategoryId { get; set; }

    public int? SubCategoryId { get; set; }

    public string? DescriptionHe { get; set; }

    public string? SiteNameHe { get; set; }

    /// <summary>
    /// Raw image bytes; null when none is stored.
    /// </summary>
    public byte[]? Bitmap { get; set; }

    public string? SiteNameEn { get; set; }

    public string? DescriptionEn { get; set; }

    public int? IsCommon { get; set; }

    public int? HebrewSite { get; set; }

    public int? EnglishSite { get; set; }

    public int? FrenchSite { get; set; }

    /// <summary>
    /// Non-nullable like SiteId, ByUrl, Warning and AutoSites, so it reads false when unset, while
    /// most other fields here can stay null.
    /// </summary>
    public bool IsLink { get; set; }

    public int? Parent { get; set; }

    public int ByUrl { get; set; }

    public DateTime? LastScan { get; set; }

    public int? GroupId { get; set; }

    public short? Allowed { get; set; }

    public bool? BlackList { get; set; }

    public DateTime? Inserted { get; set; }

    public int? SlId1 { get; set; }

    public int? AddedType { get; set; }

    public string? ContentFilteringLevel { get; set; }

    public string? History { get; set; }

    public int Warning { get; set; }

    public string? Jscript { get; set; }

    public string? Comments { get; set; }

    public int AutoSites { get; set; }
}
