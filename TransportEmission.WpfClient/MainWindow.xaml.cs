/*
 * Main window of a front end that gathers connection settings and CSV paths, then launches a
 * separate console program with matching command-line switches instead of computing anything
 * itself. Saved settings fill the text boxes at startup, and the save button writes them back as
 * JSON, with the password Base64-encoded both ways. The start button maps the radio buttons and
 * transfer checkbox to a mode switch and starts the executable without waiting for it.
 */
using CarbonFootprint.Client.Extensions;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;

namespace TransportEmission.WpfClient;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    private Setting _setting;

	public MainWindow()
	{
		InitializeComponent();
        InitializeControls();
	}

    private void InitializeControls()
    {
        // A null result takes the else branch, which blanks every connection box.
        _setting = Setting.Deserialize(null);
        if(_setting is not null)
        {
            tbUrl.Text = _setting.BaseUrl;
            tbUsername.Text = _setting.UserName;
            tbDataFolder.Text = _setting.DataFolder;

            if (!string.IsNullOrEmpty(_setting.Password))
            {
				// The stored password is Base64 of its UTF-8 bytes, the inverse of
				// bSaveConnectionData_Click; text that is not valid Base64 makes FromBase64String
				// throw inside the constructor.
				byte[] data = Convert.FromBase64String(_setting.Password);
				string decodedString = Encoding.UTF8.GetString(data);
                tbPassword.Password = decodedString;
			}
            else
            {
                tbPassword.Password = "";
			}  
        }
        else
        {
            tbUrl.Text = "";
            tbUsername.Text = "";
            tbPassword.Password = "";
            tbDataFolder.Text = "";
		}
    }

    private void bBrowseInput_Click(object sender, RoutedEventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = "CSV Files|*.csv";
        if (openFileDialog.ShowDialog() == true)
        {
            tbInput.Text = openFileDialog.FileName;
        }
    }

    private void bBrowseOutput_Click(object sender, RoutedEventArgs e)
    {
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.Filter = "CSV Files|*.csv";
		if (saveFileDialog.ShowDialog() == true)
		{
			tbOutput.Text = saveFileDialog.FileName;
		}
	}

    private void bStartCalculation_Click(object sender, RoutedEventArgs e)
    {
        bool distance = false;
        bool emissionCo2 = false;
        bool checkData = false;
        bool withTransfer = false;

        // Only the first checked radio button sets a flag; if none is checked, no mode switch or
        // file paths are appended.
        if(rbDistance.IsChecked != null && rbDistance.IsChecked.Value)
        {
            distance = true;
        }
        else if (rbEmission.IsChecked != null && rbEmission.IsChecked.Value)
        {
            emissionCo2 = true;
        }
		else if(rbCheck.IsChecked != null && rbCheck.IsChecked.Value)
		{
			checkData = true;
		}

		if (cbIncludeTransfer.IsChecked != null && cbIncludeTransfer.IsChecked.Value)
		{
			withTransfer = true;
		}

		ProcessStartInfo processInfo = new ProcessStartInfo();
		// The console executable must sit in a TransportEmission.ClientApp subfolder of the base
		// directory, or Process.Start throws.
		var exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransportEmission.ClientApp", "TransportEmission.ClientApp.exe");
		processInfo.FileName = exePath;
        string arguments = "";
        if (!string.IsNullOrEmpty(tbUrl.Text))
        {
            arguments += $" -s:{QuoteArgument(tbUrl.Text)} ";
        }
        if (!string.IsNullOrEmpty(tbUsername.Text))
        {
            arguments += $" -u:{QuoteArgument(tbUsername.Text)} ";
        }
        if (!string.IsNullOrEmpty(tbPassword.Password))
        {
            arguments += $" -p:{QuoteArgument(tbPassword.Password)} ";
        }
        if (!string.IsNullOrEmpty(tbDataFolder.Text))
        {
            arguments += $" -f:{QuotePath(tbDataFolder.Text)} ";
        }

        // Blank input or output boxes become empty strings, so positional arguments can be
        // missing.
        string input = QuotePath(tbInput.Text);
        string output = QuotePath(tbOutput.Text);

        // Switches: -d for distance, -c for check, none for CO2 emission; -t adds transfers only
        // in distance and emission modes, so check mode ignores the checkbox.
        if (distance)
        {
			if (withTransfer)
			{
				arguments += $"-d -t {input} {output}";
			}
			else
			{
				arguments += $"-d {input} {output}";
			}
		}
        else if (checkData)
        {
            arguments += $"-c {input} {output}";
		}
		else if(emissionCo2)
        {
			if (withTransfer)
			{
				arguments += $"-t {input} {output}";
			}
			else
			{
				arguments += $"{input} {output}";
			}
		}
		processInfo.Arguments = arguments;

        processInfo.CreateNoWindow = false;
        Process.Start(processInfo);
    }

    /// <summary>
    /// Quotes for the Windows command-line parser: backslashes stay literal unless a quote follows,
    /// when they are doubled plus one to escape it; trailing backslashes are doubled before the
    /// closing quote. Example: a\"b gives "a\\\"b".
    /// </summary>
    private string QuoteArgument(string value)
    {
        var builder = new StringBuilder("\"");
        int backslashes = 0;
        foreach (char ch in value)
        {
            if (ch == '\\')
            {
                backslashes++;
            }
            else if (ch == '"')
            {
                builder.Append('\\', backslashes * 2 + 1);
                builder.Append('"');
                backslashes = 0;
            }
            else
            {
                builder.Append('\\', backslashes);
                builder.Append(ch);
                backslashes = 0;
            }
        }
        builder.Append('\\', backslashes * 2);
        builder.Append('"');
        return builder.ToString();
    }

    /// <summary>
    /// Unlike QuoteArgument, inner quotes are left alone and an already-quoted path is kept.
    /// Example: C:\out\ becomes "C:\out\\".
    /// </summary>
    private string QuotePath(string path)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            return string.Empty;
        }
        else
        {
            if (!path.StartsWith("\""))
            {
                path = $"\"{path}";
            }
            if (!path.EndsWith("\""))
            {
                // Backslashes before the closing quote are doubled, so that they don't escape it.
                path = $"{path}{new string('\\', path.Length - path.TrimEnd('\\').Length)}\"";
            }
			return path;
		}
    }

    private void bOpenOutput_Click(object sender, RoutedEventArgs e)
    {
		// Disposing the Process only releases its handle; the Explorer window stays open.
		using (var process = new Process())
		{
			process.StartInfo.FileName = "explorer";
			process.StartInfo.Arguments = QuotePath(tbOutput.Text);
			process.Start();
		}
	}


    private void bSaveConnectionData_Click(object sender, RoutedEventArgs e)
    {
		Setting setting = new Setting();
		setting.BaseUrl = tbUrl.Text;
		setting.UserName = tbUsername.Text;
		setting.Password = Convert.ToBase64String(Encoding.UTF8.GetBytes(tbPassword.Password));
		setting.DataFolder = tbDataFolder.Text;

		string jsonData = JsonConvert.SerializeObject(setting);
		// Overwrites appSettings.json in the base directory on every save.
		using (StreamWriter file = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.json")))
		{
			file.Write(jsonData);
		}
	}
}
