/*
 * Tests the crawl rules without the main window. It covers how UrlParser resolves and filters the
 * links of a page, how a URL maps to a local file path, and how DownloaderInformationStorage
 * queues each URL once and stores its state on disk. Against a TestSite server, it also checks how
 * a full WebsiteDownloader run abandons responses by MIME type, size, link words and file
 * extension.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenroVex.Lib;
using Xunit;

namespace RenroVex.Tests
{
    /// <summary>
    /// The rules that a crawl rests on
    /// </summary>
    public class CrawlRuleTests
    {
        /// <summary>
        /// The defaults keep the crawl on the page's server, with no folder limit, a depth limit of
        /// 5 and a link length limit of 150; each assertion changes one of them.
        /// </summary>
        private static WebsiteDownloaderOptions Options(bool keepSameServer = true, string folder = "", int depth = 5, int length = 150)
        {
            return new WebsiteDownloaderOptions { KeepSameServer = keepSameServer, SpecifiedFolder = folder, WebDepth = depth, MaxLinkLength = length };
        }

        private static string[] Links(string page, int pageDepth, WebsiteDownloaderOptions options)
        {
            DownloadedResourceInformation dri = new DownloadedResourceInformation { Url = page, WebDepth = pageDepth };
            // The fixed page holds four links: a parent-relative page, a root-relative image, a
            // page on another host and a fragment. The fragment appears in no expected result.
            string html = "<a href='../up.html'>u</a><img src=\"/docs/p.png\"><a href='http://other.example/'>o</a><a href='#top'>t</a>";
            return new UrlParser(html, dri, options).ParseUrls().ToArray();
        }

        [Fact]
        public void Parser_resolves_links_and_applies_server_folder_depth_and_length_filters()
        {
            const string page = "http://127.0.0.1/docs/a/index.html";
            // From /docs/a/, ../up.html resolves to /docs/up.html. The other host is dropped
            // because the crawl must stay on the same server.
            Assert.Equal(new[] { "http://127.0.0.1/docs/up.html", "http://127.0.0.1/docs/p.png" }, Links(page, 0, Options()));
            Assert.Contains("http://other.example/", Links(page, 0, Options(keepSameServer: false)));
            // From /x/index.html, ../up.html resolves to /up.html, which is outside /docs, so only
            // the image passes the folder rule.
            Assert.Equal(new[] { "http://127.0.0.1/docs/p.png" }, Links("http://127.0.0.1/x/index.html", 0, Options(folder: "/docs")));
            // A page that is already at the depth limit yields no links at all.
            Assert.Empty(Links(page, 5, Options(depth: 5)));
            // The limit is the 27 characters of the image URL. The page URL has 29 and is dropped,
            // so a link of exactly the limit passes.
            Assert.Equal(new[] { "http://127.0.0.1/docs/p.png" }, Links(page, 0, Options(length: "http://127.0.0.1/docs/p.png".Length)));
        }

        [Fact]
        public void Local_path_follows_the_url_folders_and_keeps_short_queries()
        {
            // A URL with no path maps to index.html, and a folder path gets index.html appended.
            // The ? of a query becomes _, with .html added.
            Assert.Equal("\\index.html", new DownloadedResourceInformation { Url = "http://h" }.GetLocalPath());
            Assert.Equal("\\a\\b\\index.html", new DownloadedResourceInformation { Url = "http://h/a/b" }.GetLocalPath());
            Assert.Equal("\\a\\c.php_x=1.html", new DownloadedResourceInformation { Url = "http://h/a/c.php?x=1" }.GetLocalPath());
        }

        [Fact]
        public void A_url_is_queued_once_a_pass_and_again_after_the_pass_is_cleared()
        {
            DownloaderInformationStorage storage = new DownloaderInformationStorage();
            Assert.True(storage.AddUnprocessedUrl("http://h/a.html", 2));
            // The first add wins: the same URL in other letter case is refused, and the queued
            // entry keeps depth 2.
            Assert.False(storage.AddUnprocessedUrl("HTTP://H/A.HTML", 3));
            DownloadedResourceInformation next = storage.PopUnprocessedUrl();
            Assert.Equal(2, next.WebDepth);
            Assert.Null(storage.PopUnprocessedUrl());
            // A popped URL still counts as seen for the rest of the pass; only
            // ClearSearchUrlsStorage lets it be queued again.
            Assert.False(storage.AddUnprocessedUrl("http://h/a.html", 2));
            storage.ClearSearchUrlsStorage();
            Assert.True(storage.AddUnprocessedUrl("http://h/a.html", 2));
        }

        [Fact]
        public void The_state_is_stored_and_read_back_with_queue_records_and_figures()
        {
            // A unique folder under the temp path keeps runs apart. Reading the figures from a
            // folder with no saved state gives zero files.
            string taskPath = Path.Combine(Path.GetTempPath(), "renrovex-state-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(taskPath);
            Assert.Equal(0, new DownloaderInformationStorage.MyTaskInfo().LoadClassFromFile(taskPath).NFilesDownloaded);

            DownloaderInformationStorage storage = new DownloaderInformationStorage();
            storage.AddUnprocessedUrl("http://h/next.html", 1);
            storage.AddDownloadedResourceInfo(new DownloadedResourceInformation { Url = "http://h/", Etag = "\"1\"" });
            // A second record for the same URL replaces the first, so the reload finds the later
            // ETag.
            storage.AddDownloadedResourceInfo(new DownloadedResourceInformation { Url = "http://h/", Etag = "\"2\"" });
            storage.TaskInfo.NFilesDownloaded = 7;
            storage.StoreClassPermanently(taskPath);

            DownloaderInformationStorage loaded = new DownloaderInformationStorage().LoadClassFromFile(taskPath);
            Assert.Equal("\"2\"", loaded.FindProcessedUrl("http://h/").Etag);
            // Queued URLs are not processed records. After the reload the queue still holds
            // next.html, and the seen list still refuses it.
            Assert.Null(loaded.FindProcessedUrl("http://h/next.html"));
            Assert.Equal("http://h/next.html", loaded.PopUnprocessedUrl().Url);
            Assert.False(loaded.AddUnprocessedUrl("http://h/next.html", 1));
            // The figures are stored with the state and can be read on their own through
            // MyTaskInfo.
            Assert.Equal(7, new DownloaderInformationStorage.MyTaskInfo().LoadClassFromFile(taskPath).NFilesDownloaded);
        }

        [Fact]
        public void A_crawl_abandons_other_mime_types_large_files_links_without_the_words_and_excluded_extensions()
        {
            using (TestSite site = new TestSite())
            {
                site.Page("/site/index.html", "<a href='a.html'>a</a><a href='p.png'>p</a><a href='big.html'>b</a>"
                    + "<a href='doc.txt'>d</a><a href='/other.html'>o</a>");
                site.Page("/site/a.html", "fine");
                site.Page("/site/p.png", "png", "image/png");
                site.Page("/site/big.html", new string('x', 2048));
                site.Page("/site/doc.txt", "text");
                site.Page("/other.html", "no word");
                site.Task("filters", site.Root + "site/index.html");
                // Only text/html of 0 to 1 KB is allowed, links must contain "site", and .txt is
                // excluded. This abandons p.png by type, big.html (2048 bytes) by size,
                // /other.html by word and doc.txt by extension: four in all.
                UserSettings.SetValue("filters", OptionsType.IsAllMIMETyeps, "False");
                UserSettings.SetValue("filters", OptionsType.IncludeWordsInLink, "site");
                UserSettings.SetValue("filters", OptionsType.ExcludeFileExtensions, ".txt");
                ListView types = new ListView { CheckBoxes = true };
                ListViewItem html = types.Items.Add("text/html");
                html.SubItems.Add("0");
                html.SubItems.Add("1");
                html.Checked = true;
                UserSettings.SetAllowMIMETypes("filters", types);

                WebsiteDownloaderOptions options = new WebsiteDownloaderOptions();
                options.InitValues("filters");
                WebsiteDownloader downloader = new WebsiteDownloader(options);
                // No window shows the page progress here, so the event gets an empty handler.
                downloader.DownLoadingPageInfoShow += delegate { };
                downloader.Launch();
                TestSite.WaitFor(() => downloader.InvalidUrl == 4);
                downloader.Stop();
                Assert.Equal(new[] { "site/a.html", "site/index.html" }, site.Saved("filters"));
                // Each logged request is its path followed by a space and more text. Six distinct
                // paths means every link was fetched, the four abandoned ones included.
                Assert.Equal(6, site.Requests.Select(r => r.Split(' ')[0]).Distinct().Count());
            }
        }
    }
}
