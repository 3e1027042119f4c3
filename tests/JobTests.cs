/*
 * Runs the host as a child process, writes semicolon-separated commands to its standard input and
 * checks what it prints. PrintsInOrder needs each expected text to appear after the end of the one
 * before it. StopsThere needs one text present and another absent anywhere in the output.
 */
using System;
using System.Diagnostics;
using Xunit;

// Each test runs the host in a process of its own, so prefs and the clock start afresh.
public class JobTests
{
	static string Run(string commands)
	{
		// Program.dll is looked for in the test's own output directory, and both streams are
		// redirected so the test can write commands and read everything printed.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Program.dll") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
		using Process host = Process.Start(start);
		// Each semicolon becomes a line break, so "Setting;SettingOk" reaches the host as two
		// command lines.
		host.StandardInput.Write(commands.Replace(';', '\n'));
		// Closing input makes the host's ReadLine return null, which ends its loop so the process
		// exits.
		host.StandardInput.Close();
		// Reading all output before WaitForExit keeps the host from stalling on a full output
		// pipe.
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}

	[Theory]
	[InlineData("", "large native ad hidden", "banner ad shown")]
	[InlineData("Setting;SettingOk;Escape", "settingsPanel shown", "settingsPanel hidden", "exitPanel shown")]
	[InlineData("Exit;No;Escape;Escape", "exitPanel shown", "large native ad shown", "quit ad shown", "exitPanel hidden", "large native ad hidden", "exitPanel shown", "exitPanel hidden")]
	[InlineData("More", "open URL https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en")]
	[InlineData("Share", ": https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID")]
	[InlineData("MusicChange;MusicChange", "saved MusicStatus = ON", "sprite MusicOn", "saved MusicStatus = OFF", "sprite MusicOff", "volume 0", "music muted", "saved MusicStatus = ON", "sprite MusicOn", "volume 1", "music playing")]
	[InlineData("load 2", "load scene 2", "volume 1", "banner ad shown")]
	[InlineData("MusicChange;load 2", "load scene 2", "volume 0", "banner ad shown")]
	[InlineData("load 2;oneWayClicked;bombClicked", "Next_btn interactable", "oneWaySelected shown", "oneWaySelected hidden", "bombSelected shown")]
	[InlineData("load 2;twoWayClicked", "Next_btn interactable", "twoWaySelected shown")]
	[InlineData("load 2;timeAttackClicked", "Next_btn interactable", "timeAttackSelected shown")]
	[InlineData("load 2;SelectMode 3", "saved SelectedModeIndex = 3")]
	[InlineData("load 2;onClickSunny;onClicknight", "stageNextBtn shown", "sunnySelected shown", "sunnySelected hidden", "nightSelected shown")]
	[InlineData("load 2;onClickrainy", "stageNextBtn shown", "rainySelected shown")]
	[InlineData("load 2;ModesBack 1;load 2;Escape", "load scene 2", "load scene 1", "load scene 2", "load scene 1", "banner ad shown")]
	// More marks the time.
	[InlineData("wait 0.75;More;wait 0.5;More;wait 1;More;wait 0.25", "lights hidden", "open URL", "lights shown", "open URL", "lights hidden", "open URL", "lights shown")]
	[InlineData("wait 0.25;blinkTwo;wait 0.25;More;wait 0.25", "lights shown", "open URL", "lights hidden")]
	public void PrintsInOrder(string commands, params string[] lines)
	{
		string output = Run(commands);
		int at = 0;
		foreach (string line in lines)
		{
			// The search starts just past the previous match, so order matters. For
			// "Exit;No;Escape;Escape", the second "exitPanel shown" must come after "large native
			// ad hidden". Matching is by substring, so "open URL" matches the whole printed line.
			at = output.IndexOf(line, at);
			Assert.True(at >= 0, line + " is missing after the lines before it in:\n" + output);
			at += line.Length;
		}
	}

	[Theory]
	[InlineData("Setting;Escape", "settingsPanel hidden", "exitPanel shown")]
	[InlineData("Yes;Setting", "quit", "settingsPanel shown")]
	public void StopsThere(string commands, string printed, string notPrinted)
	{
		string output = Run(commands);
		Assert.Contains(printed, output);
		// The whole output is checked, so the text must not appear before or after the other one.
		// With "Yes;Setting", Application.Quit calls Environment.Exit, so the Setting line is
		// never handled.
		Assert.DoesNotContain(notPrinted, output);
	}
}
