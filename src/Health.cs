using System;

/// <summary>
/// Hit points of a character, full at Awake; damage lowers them and tells OnHealthChanged.
/// </summary>
public class Health : BaseComponent
{
    public float MaxHp = 100f;

    public event Action<float, float, DamageType> OnHealthChanged;

    public float Hp
    {
        get;
        private set;
    }

    public bool IsDead
    {
        get
        {
            return Hp <= 0;
        }
    }

    private void Awake()
    {
        Hp = MaxHp;
    }

    public void Damage(float amount, DamageType type)
    {
        float previousHp = Hp;
        Hp = Math.Max(0, Hp - amount);
        if (OnHealthChanged != null)
        {
            OnHealthChanged(previousHp, Hp, type);
        }
    }
}
