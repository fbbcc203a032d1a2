// Stand-in for Silverlight's navigation framework (System.Windows.Controls.Navigation): Frame, UriMapper and their events.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri) { Content = content; Uri = uri; }
        public object Content { get; }
        public Uri Uri { get; }
    }

    public sealed class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri uri, Exception exception) { Uri = uri; Exception = exception; }
        public Uri Uri { get; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

namespace System.Windows.Navigation
{
    public abstract class UriMapperBase
    {
        public abstract Uri MapUri(Uri uri);
    }

    [ContentProperty("UriMappings")]
    public sealed class UriMapper : UriMapperBase
    {
        public Collection<UriMapping> UriMappings { get; } = new Collection<UriMapping>();

        public override Uri MapUri(Uri uri)
        {
            foreach (UriMapping mapping in UriMappings)
            {
                Uri mapped = mapping.MapUri(uri);
                if (mapped != null) return mapped;
            }
            return uri;
        }
    }

    /// <summary>Maps a uri that matches Uri, segment by segment, where {name} matches any one segment, to MappedUri with the same {name}s filled in.</summary>
    public sealed class UriMapping
    {
        public Uri Uri { get; set; }
        public Uri MappedUri { get; set; }

        public Uri MapUri(Uri uri)
        {
            string[] pattern = Uri.OriginalString.Split('/'), given = uri.OriginalString.Split('/');
            if (pattern.Length != given.Length) return null;
            string mapped = MappedUri.OriginalString;
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i].StartsWith("{") && pattern[i].EndsWith("}"))
                    mapped = mapped.Replace(pattern[i], given[i]);
                else if (!string.Equals(pattern[i], given[i], StringComparison.OrdinalIgnoreCase))
                    return null;
            }
            return new Uri(mapped, UriKind.Relative);
        }
    }
}

namespace System.Windows.Controls
{
    /// <summary>Navigates, as Silverlight does, on the dispatcher: maps the uri, creates the x:Class of the XAML found there, shows it.</summary>
    public class Frame : ContentControl
    {
        public System.Windows.Navigation.UriMapperBase UriMapper { get; set; }
        /// <summary>
        /// Source can only change by navigating in this stub, unlike Silverlight's Frame, where
        /// Source is settable and setting it starts a navigation.
        /// </summary>
        public Uri Source { get; private set; }

        public event System.Windows.Navigation.NavigatedEventHandler Navigated;
        public event System.Windows.Navigation.NavigationFailedEventHandler NavigationFailed;

        public bool Navigate(Uri source)
        {
            Dispatcher.Current.BeginInvoke(() => Load(source));
            return true;
        }

        private void Load(Uri source)
        {
            object page;
            try
            {
                Uri mapped = UriMapper != null ? UriMapper.MapUri(source) : source;
                page = XamlLoader.Create(Application.Current.GetType().Assembly, mapped.OriginalString);
            }
            catch (Exception ex)
            {
                var failed = new System.Windows.Navigation.NavigationFailedEventArgs(source, ex);
                NavigationFailed?.Invoke(this, failed);
                if (failed.Handled) return;
                throw;
            }
            Content = page;
            Source = source;
            var args = new System.Windows.Navigation.NavigationEventArgs(page, source);
            Navigated?.Invoke(this, args);
            (page as Page)?.OnNavigatedTo(args);
        }
    }
}
