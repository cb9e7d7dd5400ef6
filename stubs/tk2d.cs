// 2D Toolkit stand-in: a small working replacement for tk2dSprite and its sprite collection.
using UnityEngine;

public class tk2dSpriteDefinition { public string name; }

public class tk2dSpriteCollectionData { public tk2dSpriteDefinition[] spriteDefinitions; }

public class tk2dSprite : Component {
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public tk2dSpriteDefinition CurrentSprite { get { return Collection.spriteDefinitions [spriteId]; } }
	public void SetSprite (string spriteName) {
		int id = System.Array.FindIndex (Collection.spriteDefinitions, d => d.name == spriteName);
		if (id < 0)
			Debug.Log ("no sprite " + spriteName);
		else
			spriteId = id;
	}
}
