// The forms name the key, revision and GUID of a project "ProjectInfo"; that data class is Shared.MaxProjectInfo.
global using ProjectInfo = Shared.MaxProjectInfo;
