/// <summary>
/// Lists the attack kinds and maps each one, through switch statements, to an effect, a sound and
/// an elemental type. ZERO, NUM and any other unlisted value fall back to EffectId ZERO, SE_ZERO
/// and ElementalId NORMAL. BLOW and SLASH have no elemental case, so they count as NORMAL, and LEAF
/// maps to EARTH. NUM comes after the last attack, so (int)NUM is 8, the number of members before
/// it including ZERO.
/// </summary>
public class AttackId
{
	public enum ID
	{
		ZERO = 0,
		BLOW,
		SLASH,
		FIRE,
		WATER,
		LEAF,
		DARKBALL,
		FLASH,
		NUM,
	}



	public AttackId()
	{
	}

	public static EffectId.ID GetEffectId(AttackId.ID id)
	{
		switch (id)
		{
		case AttackId.ID.BLOW:
			return EffectId.ID.BLOW;
		case AttackId.ID.SLASH:
			return EffectId.ID.SLASH;
		case AttackId.ID.FIRE:
			return EffectId.ID.FIRE;
		case AttackId.ID.WATER:
			return EffectId.ID.WATER;
		case AttackId.ID.LEAF:
			return EffectId.ID.LEAF;
		case AttackId.ID.DARKBALL:
			return EffectId.ID.DARKBALL;
		case AttackId.ID.FLASH:
			return EffectId.ID.FLASH;
		}

		return EffectId.ID.ZERO;
	}

	public static SoundId.ID GetSoundId(AttackId.ID id)
	{
		switch (id)
		{
		case AttackId.ID.BLOW:
			return SoundId.ID.SE_BLOW;
		case AttackId.ID.SLASH:
			return SoundId.ID.SE_SLASH;
		case AttackId.ID.FIRE:
			return SoundId.ID.SE_FIRE;
		case AttackId.ID.WATER:
			return SoundId.ID.SE_WATER;
		case AttackId.ID.LEAF:
			return SoundId.ID.SE_LEAF;
		case AttackId.ID.DARKBALL:
			return SoundId.ID.SE_DARKBALL;
		case AttackId.ID.FLASH:
			return SoundId.ID.SE_FLASH;
		}

		return SoundId.ID.SE_ZERO;
	}

	public static ElementalId.ID GetElementalId(AttackId.ID id)
	{
		switch (id)
		{
		case AttackId.ID.FIRE:
			return ElementalId.ID.FIRE;
		case AttackId.ID.WATER:
			return ElementalId.ID.WATER;
		case AttackId.ID.LEAF:
			return ElementalId.ID.EARTH;
		case AttackId.ID.DARKBALL:
			return ElementalId.ID.DARK;
		case AttackId.ID.FLASH:
			return ElementalId.ID.LIGHT;
		}

		return ElementalId.ID.NORMAL;
	}
}
