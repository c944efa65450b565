using zalvoza.ocean.datatypes;
using zalvoza.ocean.common;

namespace zalvoza.ocean.filecache {
/// <summary>
/// Represents a 'virtual' filesystem path. 
/// It's a path consisting of more than one part,
/// parts are not allowed to contain '/' characters.
/// </summary>
public class Path {

	/// <summary>
	/// Ordered parts, first part nearest the root; parts are never empty.
	/// </summary>
	private readonly ImmArray path;

	private Path(ImmArray path) {
		this.path = path;
	}

	/// <summary>
	/// Create an empty path.
	/// </summary>
	public Path() {
		this.path = ImmArray.ZERO;
	}

	/// <summary>
	/// Create a path to the given partof the given path.
	/// 
	/// p and name cannot be null
	/// </summary>
	public Path(Path p, string name) {
		// Empty parts are rejected, which keeps getName() from returning "".
		Err.ensure(name.Length > 0);
		this.path = p.path.add(((ImmObj)ImmObj.box(name)));
	}

	/// <summary>
	/// Get the parts of this path.
	/// </summary>
	public string[] getPath() {
		return (string[])path.unbox(java.lang.Class.FromType(typeof(string[])));
	}

	/// <summary>
	/// Returns parent path of this path, or null if this path has no parent.
	/// </summary>
	public Path getParent() {
		if (path.size() > 0) {
			return new Path(path.remove(path.size() - 1));
		}
		else {
			return null;
		}
	}

	/// <summary>
	/// Returns the last part of this path. Returns null for empty path.
	/// </summary>
	public string getName() {
		if (path.size() > 0) {
			return path.get(path.size() - 1).asString();
		}
		else {
			return null;
		}
	}

	public override string ToString() {
		return "Path: " + ScmUtils.arrayToStr(getPath());
	}
}
}
