// System.Windows also has a Localization class: files that import both mean this one.
global using Localization = Ac.Mui.Localization;
