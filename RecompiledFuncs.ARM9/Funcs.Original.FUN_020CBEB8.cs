/*
 * Walks records 2 to 31 at 0x021AB91C, 24 bytes apart, as FUN_020CBE80 does. It calls FUN_0201F8D0
 * only for a record that meets three conditions: its halfword at offset 20 has bit 1 set, its
 * signed halfword at offset 8 equals the incoming R0, and its signed halfword at offset 10 equals
 * the incoming R1. The call gets the record address and the sign-extended low 16 bits of the
 * incoming R2, and bit 0 of the offset-20 halfword is then set. R1 to R7 and R14 are pushed in a
 * 32-byte frame, and its two lowest slots double as locals read inside the loop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CBEB8(RecompContext ctx)
        {
Recomp.NoteEntry(0x020CBEB8);
            uint r14in = ctx.R14 & 0xFFFFFFFEu;

            // Block 0
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBEC8))
                    goto L_020CBEC8;
                if (Recomp.TakePendingResume(0x020CBEF4))
                    goto L_020CBEF4;
                if (Recomp.TakePendingResume(0x020CBEFE))
                    goto L_020CBEFE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEA0, 4, true) + CPUTiming.FetchCycles(0x020CBEC0, 4, true);
            Recomp.NoteBlock(ctx, 0x020CBEB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBEB8);
            { uint _oldSP = ctx.R13; uint _spBase = _oldSP - 32; ctx.R13 = _oldSP - 32; NTRModern.ARM9.Memory.Write32(_spBase, ctx.R1); NTRModern.ARM9.Memory.Write32(_spBase + 4, ctx.R2); NTRModern.ARM9.Memory.Write32(_spBase + 8, ctx.R3); NTRModern.ARM9.Memory.Write32(_spBase + 12, ctx.R4); NTRModern.ARM9.Memory.Write32(_spBase + 16, ctx.R5); NTRModern.ARM9.Memory.Write32(_spBase + 20, ctx.R6); NTRModern.ARM9.Memory.Write32(_spBase + 24, ctx.R7); NTRModern.ARM9.Memory.Write32(_spBase + 28, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase, 8, true); }
            // The first key stays in R7 for the comparison with offset 8.
            ctx.R7 = ctx.R0;
            {
                uint _r0 = ctx.R2;
                uint _result = _r0 << 16;
                ctx.R0 = _result;
            }
            {
                uint _r0 = ctx.R0;
                uint _r1 = 0x00000010u;
                // Shift left 16 then arithmetic right 16 sign-extends the low halfword. R2 =
                // 0x0001FFFF gives 0xFFFF0000 and then 0xFFFFFFFF (-1), while 0x00001234 stays
                // 0x00001234.
                uint _result = (uint)((int)_r0 >> (int)(_r1 & 0x1F));
                ctx.R0 = _result;
            }
            // These stores overwrite the slots where R1 and R2 were pushed. R1 is rewritten with
            // the same value, but on return R2 comes back as the sign-extended value rather than
            // the caller's.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R4 = 0x00000002u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R6 = 0x00000001u;

            // R4 counts from 2 and R6 holds the mask 1. Resuming here needs both of these, plus R5
            // and R7, to be intact.
            L_020CBEC8:
            // Block 1
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEC0, 9, true);
            Recomp.NoteBlock(ctx, 0x020CBEC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CBEC8);

            }
            ctx.R0 = 0x00000018u;
            ctx.R1 = ctx.R4;
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)((int)_r0 * (int)_r1);
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CBF08);
            ctx.R0 = 35305756u; // 0x021AB91C
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)(_r0 + _r1);
                ctx.R5 = _result;
            }
            ctx.R0 = Loads.Halfword(ctx.R5 + 20);
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            { uint _v = ctx.R0; ctx.Z = _v == 0; } if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBEFE, true);
                goto L_020CBEFE;
            }
            // Block 2
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEC0, 3, true) + CPUTiming.FetchCycles(0x020CBEE0, 1, true);
            ctx.R0 = 0x00000008u;
            // The signed halfword is compared with all 32 bits of R7, so halfword 0xFFFF matches
            // R7 = 0xFFFFFFFF but not R7 = 0x0000FFFF.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            {
                uint _r0 = ctx.R7;
                uint _r1 = ctx.R0;
                uint _result = (uint)(_r0 - _r1);
                ctx.Z = _result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBEFE, true);
                goto L_020CBEFE;
            }
            // Block 3
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEE0, 5, true);
            ctx.R0 = 0x0000000Au;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            { uint _v = Loads.Word(ctx.R13); ctx.R0 = _v; } {
                // R0 now holds the R1 key reloaded from SP. It is compared the same way against
                // the signed halfword at offset 10.
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)(_r0 - _r1);
                ctx.Z = _result == 0;
            }
            // Any mismatch jumps to the increment without calling anything or touching the record.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBEFE, true);
                goto L_020CBEFE;
            }
            // Block 4
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEE0, 4, true);
            // The second argument is the sign-extended R2 saved at SP+4.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            {
                uint _r0 = ctx.R5;
                uint _r1 = 0x00000000u;
                uint _result = (uint)(_r0 + _r1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _r0;
                ctx.V = (int)((_r0 ^ _result) & (_r1 ^ _result)) < 0;
                ctx.R0 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8D0u, true);
            ctx.R14 = 0x020CBEF5u;
            Recomp.PushActiveCall(0x020CBEF4);
            // R0 holds the record address, copied from R5 by a flag-setting add of zero.
            Funcs.FUN_0201F8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBEF4))
                return;

            L_020CBEF4:
            // Block 5
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEE0, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 20);
            ctx.R0 = 0x00000001u;
            {
                uint _r0 = ctx.R1;
                uint _r1 = ctx.R6;
                // The flag halfword is reloaded after the call, and only bit 0 is forced to 1
                // before the 16-bit store, so 0x0002 is written back as 0x0003.
                uint _result = _r0 & ~_r1;
                ctx.R1 = _result;
            }
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)(_r0 | _r1);
                ctx.R0 = _result;
            }
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);

            L_020CBEFE:
            while (true)
            {
                // Block 6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEE0, 1, true) + CPUTiming.FetchCycles(0x020CBF00, 2, true);
                // The index step is shared by matched and skipped records. A jump from the
                // epilogue to this label re-enters through continue.
                ctx.R4 = ctx.R4 + 1;
                {
                    uint _r0 = ctx.R4;
                    uint _r1 = 0x00000020u;
                    uint _result = (uint)(_r0 - _r1);
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _r0 >= _r1;
                    ctx.V = (int)((_r0 ^ _r1) & (_r0 ^ _result)) < 0;
                }
                // The loop repeats while R4 < 32 as a signed compare, so records 2 to 31 are
                // checked, 30 in all.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBEC8, true);
                    goto L_020CBEC8;
                }

                // Block 7
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CBF00, 1, true);
                { uint _v = ctx.R13; uint _base = _v; ctx.R1 = NTRModern.ARM9.Memory.Read32(_base); ctx.R2 = NTRModern.ARM9.Memory.Read32(_base + 4); ctx.R3 = NTRModern.ARM9.Memory.Read32(_base + 8); ctx.R4 = NTRModern.ARM9.Memory.Read32(_base + 12); ctx.R5 = NTRModern.ARM9.Memory.Read32(_base + 16); ctx.R6 = NTRModern.ARM9.Memory.Read32(_base + 20); ctx.R7 = NTRModern.ARM9.Memory.Read32(_base + 24); uint _pcTarget = NTRModern.ARM9.Memory.Read32(_base + 28); Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 8, false); ctx.R13 = _v + 32; Scheduler.Cycles += CPUTiming.JumpCycles(_pcTarget, (_pcTarget & 1) != 0); if ((_pcTarget & 0xFFFFFFFEu) != r14in) { if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBEC8u) goto L_020CBEC8; if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBEFEu) continue; if ((_pcTarget & 0xFFFFFFFEu) - 0x020CBEBAu < 0x52u) throw Recomp.JumpError("FUN_020CBEB8", 0x020CBF04u, _pcTarget); { uint _return = ctx.R14; Recomp.IndirectJump(ctx, _pcTarget); Recomp.TailJump(ctx, _return, r14in); } } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcTarget & 1u) << 5), 0xFF); }
                // Leaves after the pop has restored R1 to R7, released the 32-byte frame and
                // dispatched to the popped return target.
                break; }
        }
    }
}
