/*
 * Walks the records at 0x021AB91C with indices 2 through 31, 24 bytes apart; records 0 and 1 are
 * never visited. For each record whose halfword at offset 20 has bit 1 set, it calls FUN_0201F8D0
 * with the record address in R0 and this function's incoming R0 in R1, then sets bit 0 of that
 * halfword. R3 to R7 and R14 are pushed in a 24-byte frame so that the index, record address, mask
 * and argument in R4 to R7 survive the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CBE80(RecompContext ctx)
        {
Recomp.NoteEntry(0x020CBE80);
            uint r14in = ctx.R14 & 0xFFFFFFFEu;

            // Block 0
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBE88))
                    goto L_020CBE88;
                if (Recomp.TakePendingResume(0x020CBEA2))
                    goto L_020CBEA2;
                if (Recomp.TakePendingResume(0x020CBEAC))
                    goto L_020CBEAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE80, 4, true);
            Recomp.NoteBlock(ctx, 0x020CBE80);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBE80);
            { uint _oldSP = ctx.R13; uint _spBase = _oldSP - 24; ctx.R13 = _oldSP - 24; NTRModern.ARM9.Memory.Write32(_spBase, ctx.R3); NTRModern.ARM9.Memory.Write32(_spBase + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(_spBase + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(_spBase + 12, ctx.R6); NTRModern.ARM9.Memory.Write32(_spBase + 16, ctx.R7); NTRModern.ARM9.Memory.Write32(_spBase + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase, 6, true); }
            // The argument is kept in R7 because R0 is reused for each record address.
            ctx.R7 = ctx.R0;
            // The index starts at 2. R6 holds the mask 1, which is used to clear bit 0 before it
            // is set again.
            ctx.R4 = 0x00000002u;
            ctx.R6 = 0x00000001u;

            L_020CBE88:
            // Block 1
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE80, 9, true);
            Recomp.NoteBlock(ctx, 0x020CBE88);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CBE88);

            }
            ctx.R0 = 0x00000018u;
            ctx.R1 = ctx.R4;
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)((int)_r0 * (int)_r1);
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CBEB4);
            ctx.R0 = 35305756u; // 0x021AB91C
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                uint _result = (uint)(_r0 + _r1);
                ctx.R5 = _result;
            }
            ctx.R0 = Loads.Halfword(ctx.R5 + 20);
            // Shifting left 30 and then logically right 31 isolates bit 1. Halfword 0x0002 gives
            // 1. Halfword 0x0001 gives 0x40000000 and then 0, so that record is skipped.
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            { uint _v = ctx.R0; ctx.Z = _v == 0; } if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBEAC, true);
                goto L_020CBEAC;
            }
            // Block 2
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE80, 3, true) + CPUTiming.FetchCycles(0x020CBEA0, 1, true);
            ctx.R0 = ctx.R5;
            {
                // Adding zero copies the saved argument into R1 as the call's second parameter.
                uint _r0 = ctx.R7;
                uint _r1 = 0x00000000u;
                uint _result = (uint)(_r0 + _r1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _r0;
                ctx.V = (int)((_r0 ^ _result) & (_r1 ^ _result)) < 0;
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8D0u, true);
            ctx.R14 = 0x020CBEA3u;
            Recomp.PushActiveCall(0x020CBEA2);
            Funcs.FUN_0201F8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBEA2))
                return;

            L_020CBEA2:
            // Block 3
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEA0, 5, true);
            // The halfword is read again after the call rather than reused, so any change
            // FUN_0201F8D0 made to its other bits is preserved.
            ctx.R1 = Loads.Halfword(ctx.R5 + 20);
            ctx.R0 = 0x00000001u;
            {
                uint _r0 = ctx.R1;
                uint _r1 = ctx.R6;
                uint _result = _r0 & ~_r1;
                ctx.R1 = _result;
            }
            {
                uint _r0 = ctx.R0;
                uint _r1 = ctx.R1;
                // Clearing bit 0 and then OR-ing in 1 leaves bit 0 set: 0x0002 becomes 0x0003, and
                // 0x0003 stays 0x0003.
                uint _result = (uint)(_r0 | _r1);
                ctx.R0 = _result;
            }
            // Only the low 16 bits are stored back, matching the halfword that was read.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);

            // Skipped records enter here directly. The while loop lets an epilogue jump to this
            // label re-run the increment with continue.
            L_020CBEAC:
            while (true)
            {
                // Block 4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBEA0, 3, true);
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
                // The loop repeats while R4 < 32 as a signed compare, so indices 2 to 31 are
                // processed, 30 records in all.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBE88, true);
                    goto L_020CBE88;
                }

                // Block 5
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CBEA0, 1, true);
                { uint _v = ctx.R13; uint _base = _v; ctx.R3 = NTRModern.ARM9.Memory.Read32(_base); ctx.R4 = NTRModern.ARM9.Memory.Read32(_base + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(_base + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(_base + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(_base + 16); uint _pcTarget = NTRModern.ARM9.Memory.Read32(_base + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 6, false); ctx.R13 = _v + 24; Scheduler.Cycles += CPUTiming.JumpCycles(_pcTarget, (_pcTarget & 1) != 0); if ((_pcTarget & 0xFFFFFFFEu) != r14in) { if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBE88u) goto L_020CBE88; if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBEACu) continue; if ((_pcTarget & 0xFFFFFFFEu) - 0x020CBE82u < 0x36u) throw Recomp.JumpError("FUN_020CBE80", 0x020CBEB2u, _pcTarget); { uint _return = ctx.R14; Recomp.IndirectJump(ctx, _pcTarget); Recomp.TailJump(ctx, _return, r14in); } } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcTarget & 1u) << 5), 0xFF); }
                // Reached after the popped return target has been handled; the frame was already
                // released by adding 24 to R13.
                break; }
        }
    }
}
