/*
 * Two Thumb routines that run on an emulated register context; each adds instruction cycles to the
 * scheduler and handles due events at block starts. static_0_02025B34 reads a halfword at R1. When
 * that halfword is nonzero and the word at R0 is unsigned-below R2, it hands off to FUN_02025B28;
 * otherwise it pops R4 and a return target from the stack. FUN_02025B44 parses a run of decimal
 * digit halfwords. R0 points at a word holding the read position, which it advances past each
 * digit, and the value comes back in R0. Both end by testing the popped target: the caller's
 * return address ends the call, a few targets inside the routine continue there, other inside
 * targets throw, and any outside target goes through IndirectJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using Mem = NTRModern.ARM9.Memory;
using Sch = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_0_02025B34(RecompContext ctx)
        {
            NoteEntry(0x02025B34);
            // saveThumb is the caller's return address without the Thumb bit; the pop at the end
            // compares its target with it to tell a normal return from a jump.
            var saveThumb = ctx.R14 & ~1u;
            // When a resume is pending at 0x02025B40, both checks are skipped and execution goes
            // straight to the pop below.
            if (!HasPendingResume || !TakePendingResume(0x02025B40))
            {
                Sch.Cycles += CPUTiming.FetchCycles(0x02025B20, 3, thumb: true);
                NoteBlock(ctx, 0x02025B34);
                if (Sch.Cycles >= Sch.NextEvent) HandleEvents(ctx, 0x02025B34);
                // R1 holds the address of a halfword; only its zero test matters here.
                ctx.R3 = Loads.Halfword(ctx.R1);
                { uint _a = ctx.R3; uint _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0); }
                // A zero halfword at R1 skips the limit check and goes straight to the return.
                if (ctx.Z)
                    Sch.Cycles += CPUTiming.JumpCycles(0x02025B40, thumb: true);
                else
                {
                    Sch.Cycles += CPUTiming.FetchCycles(0x02025B20, 3, thumb: true);
                    // R4 is compared with R2 as unsigned and keeps this value when FUN_02025B28 is
                    // called.
                    ctx.R4 = Loads.Word(ctx.R0);
                    { uint _a = ctx.R4; uint _b = ctx.R2; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0); }
                    // Carry clear means the word at R0 is unsigned-below R2. Only then is the
                    // helper called.
                    if (!ctx.C)
                    {
                        Sch.Cycles += CPUTiming.JumpCycles(0x02025B28, thumb: true);
                        // R14 is read into ret before FUN_02025B28 runs, so TailJump receives the
                        // value from entry even if the call changes R14; this path returns without
                        // the pop below.
                        uint ret = ctx.R14; FUN_02025B28(ctx); TailJump(ctx, ret, saveThumb); return;
                    }
                }
            }
            while (true)
            {
                // Pops two words from SP, the first into R4 and the second as the jump target, and
                // moves SP up 8. No push in this method comes before it, so the stack must already
                // hold that pair when this point is reached.
                Sch.Cycles += 1 + CPUTiming.FetchCycles(0x02025B40, 1, thumb: true);
                { uint _base = ctx.R13; uint _addr = _base; ctx.R4 = Mem.Read32(_addr); uint _jt = Mem.Read32(_addr + 4); Sch.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _base + 8; Sch.Cycles += CPUTiming.JumpCycles(_jt, (_jt & 1u) != 0); if ((_jt & ~1u) != saveThumb) { if ((_jt & ~1u) == 0x02025B40u) continue; if ((_jt & ~1u) - 0x02025B36u < 12u) throw JumpError("static_0_02025B34", 0x02025B40, _jt); uint _c = ctx.R14; IndirectJump(ctx, _jt); TailJump(ctx, _c, saveThumb); } }
                break;
            }
            // Bit 0 of the return address selects Thumb or ARM state for the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_02025B44(RecompContext ctx)
        {
            NoteEntry(0x02025B44);
            var saveThumb = ctx.R14 & ~1u;
            // A pending resume at 0x02025B4A re-enters the digit loop, and one at 0x02025B64 goes
            // to the return block; either skips the register push.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02025B4A)) goto Label_02025B4A;
                if (TakePendingResume(0x02025B64)) goto Label_02025B64;
            }
            Sch.Cycles += CPUTiming.FetchCycles(0x02025B40, 3, thumb: true);
            NoteBlock(ctx, 0x02025B44);
            // Once any due events are handled, R3, R4, R5 and R14 are pushed as four words 16
            // bytes below SP, and the return block pops them in the same order.
            if (Sch.Cycles >= Sch.NextEvent) HandleEvents(ctx, 0x02025B44);
            { uint saveSP = ctx.R13; uint _addr = saveSP - 16; Mem.Write32(_addr, ctx.R3); Mem.Write32(_addr + 4, ctx.R4); Mem.Write32(_addr + 8, ctx.R5); Mem.Write32(_addr + 12, ctx.R14); Sch.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true); ctx.R13 = saveSP - 16; }
            // R5 is the running total, so a string with no leading digit returns 0 and leaves the
            // position unchanged.
            ctx.R5 = 0u;
            // R1 = 10 is the multiplier for each digit step; the loop never writes R1, so it holds
            // on every pass.
            ctx.R1 = 0x0000000Au;
            Label_02025B4A:
            Sch.Cycles += CPUTiming.FetchCycles(0x02025B40, 4, thumb: true);
            NoteBlock(ctx, 0x02025B4A);
            if (Sch.Cycles >= Sch.NextEvent) HandleEvents(ctx, 0x02025B4A);
            // R0 points at a word holding the current read position, and the halfword there is the
            // next character. Rereading the word on each pass picks up the position stored at the
            // end of the previous pass.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Halfword(ctx.R4);
            { uint _a = ctx.R3; uint _b = 0x00000030u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0); }
            // N != V is a signed "less than 0x30", so any character below '0' ends the number.
            if (ctx.N != ctx.V)
                Sch.Cycles += CPUTiming.JumpCycles(0x02025B64, thumb: true);
            else
            {
                Sch.Cycles += CPUTiming.FetchCycles(0x02025B40, 2, thumb: true);
                { uint _a = ctx.R3; uint _b = 0x00000039u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0); }
                // Only values strictly above 0x39 leave; '9' itself still counts as a digit.
                if (!ctx.Z && ctx.N == ctx.V)
                    Sch.Cycles += CPUTiming.JumpCycles(0x02025B64, thumb: true);
                else
                {
                    Sch.Cycles += CPUTiming.FetchCycles(0x02025B40, 5, thumb: true) + CPUTiming.FetchCycles(0x02025B60, 2, thumb: true);
                    // Total = old total * 10 + character - 0x30. Parsing "42": after '4' R5 = 0 *
                    // 10 + 0x34 - 0x30 = 4, and after '2' R5 = 4 * 10 + 0x32 - 0x30 = 42. The
                    // arithmetic is unsigned 32-bit, so a long run of digits wraps modulo 2^32.
                    ctx.R2 = ctx.R5;
                    { uint _r = ctx.R1 * ctx.R2; ctx.R2 = _r; }
                    ctx.R5 = ctx.R3 + ctx.R2;
                    ctx.R2 = ctx.R4 + 0x00000002u;
                    ctx.R5 = ctx.R5 - 0x00000030u;
                    // Stores the advanced position back through R0 after every digit, so the
                    // caller's pointer ends on the first non-digit character.
                    Mem.Write32(ctx.R0, ctx.R2);
                    Sch.Cycles += CPUTiming.JumpCycles(0x02025B4A, thumb: true);
                    goto Label_02025B4A;
                }
            }
            Label_02025B64:
            while (true)
            {
                // The pop restores R3, R4 and R5 and takes the fourth word as the target, matching
                // the push at entry. Target 0x02025B4A resumes the digit loop, 0x02025B64 repeats
                // this block, and any other target from 0x02025B46 to 0x02025B67 throws.
                Sch.Cycles += 1 + CPUTiming.FetchCycles(0x02025B60, 2, thumb: true);
                { uint _a = ctx.R5; uint _b = 0x00000000u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0); }
                // The total is the result in R0. For input "7a" it is 7, with the position left on
                // 'a'.
                ctx.R0 = ctx.R5 + 0x00000000u;
                { uint _base = ctx.R13; uint _addr = _base; ctx.R3 = Mem.Read32(_addr); ctx.R4 = Mem.Read32(_addr + 4); ctx.R5 = Mem.Read32(_addr + 8); uint _jt = Mem.Read32(_addr + 12); Sch.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); ctx.R13 = _base + 16; Sch.Cycles += CPUTiming.JumpCycles(_jt, (_jt & 1u) != 0); if ((_jt & ~1u) == saveThumb) break; { uint _r = _jt & ~1u; switch (_r) { case 0x02025B4A: goto Label_02025B4A; case 0x02025B64: continue; } } if ((_jt & ~1u) - 0x02025B46u < 34u) throw JumpError("FUN_02025B44", 0x02025B66, _jt); uint _c = ctx.R14; IndirectJump(ctx, _jt); TailJump(ctx, _c, saveThumb); }
                break;
            }
            // The caller's state comes from bit 0 of R14, which the pop above does not change.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
