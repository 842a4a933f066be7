/*
 * Runs a two-step routine against the object whose pointer is stored at 0x0227E954 + 4. First it
 * passes that pointer and the caller's R0 to FUN_020DB2B8. Then it clears the word at object +
 * 0x50EC and, only when the halfword at object + 0x50E6 is nonzero, passes the pointer to
 * FUN_020DB2D8. R4 carries the object pointer across both calls, so it is saved with the return
 * address in an 8-byte stack frame on entry and restored on exit. Each call site registers a
 * resume point, so a pending resume can re-enter just after that call.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;

using NTRModern.ARM9;

using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DB4A4(RecompContext ctx)
        {
            NoteEntry(0x020DB4A4);
            // Return address with the Thumb bit cleared; the exit loop compares the popped return
            // address against it to tell a normal return from a redirected one.
            var l004 = ctx.R14 & ~1u;
            // A pending resume at either call's return point jumps past that call and skips the
            // prologue, while the exit still pops a frame, so a resume relies on the frame pushed
            // before the call.
            if (HasPendingResume && TakePendingResume(0x020DB4B2)) goto l000;
            if (HasPendingResume && TakePendingResume(0x020DB4C6)) goto l003;
            Scheduler.Cycles += FetchCycles(0x020DB4A0, 7, true);
            NoteBlock(ctx, 0x020DB4A4);
            // The block's cycles are charged first, so pending scheduler events run here once the
            // count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DB4A4);
            var sp000 = ctx.R13;
            // Frame layout: R4 at sp+0, return address at sp+4; the exit loop pops the same two
            // words.
            var sp006 = sp000 - 0x08;
            Memory.Write32(sp006, ctx.R4);
            Memory.Write32(sp006 + 0x04, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp006, 2, true);
            ctx.R13 = sp000 - 0x08;
            // The caller's R0 becomes the second argument of FUN_020DB2B8.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020DB4C8);
            ctx.R0 = 0x0227E954;
            ctx.R4 = Loads.Word(ctx.R0 + 0x04);
            // Adding zero acts as a flag-setting move: R0 gets the pointer, N and Z reflect it,
            // and C and V always end up clear.
            var x022 = ctx.R4;
            var x023 = 0x00000000u;
            var x021 = x022 + x023;
            ctx.N = (int)x021 < 0;
            ctx.Z = x021 == 0;
            ctx.C = x021 < x022;
            ctx.V = (int)((x022 ^ x021) & (x023 ^ x021)) < 0;
            ctx.R0 = x021;
            Scheduler.Cycles += JumpCycles(0x020DB2B8, true);
            // Bit 0 set marks the return address as Thumb code.
            ctx.R14 = 0x020DB4B3;
            PushActiveCall(0x020DB4B2);
            Funcs.FUN_020DB2B8(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume at this return point, the function
            // exits at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(0x020DB4B2)) return;
            l000:;
            Scheduler.Cycles += FetchCycles(0x020DB4A0, 7, true);
            Scheduler.Cycles += ReadWordCycles(0x020DB4CC);
            // R1 = 0 is stored at object + 0x50EC; 0x50EC - 0x06 then addresses the halfword at
            // object + 0x50E6.
            ctx.R0 = 0x50EC;
            ctx.R1 = 0x00000000;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R0 - 0x06;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            var x024 = ctx.R0;
            var x025 = 0x00000000u;
            var x026 = x024 - x025;
            ctx.N = (int)x026 < 0;
            ctx.Z = x026 == 0;
            ctx.C = x024 >= x025;
            ctx.V = (int)((x024 ^ x025) & (x024 ^ x026)) < 0;
            // A zero halfword skips the second call; when the call is made, R0 is the object
            // pointer and R1 still holds 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020DB4C6, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x020DB4C0, 3, true);
                var x027 = ctx.R4;
                var x028 = 0x00000000u;
                var x029 = x027 + x028;
                ctx.N = (int)x029 < 0;
                ctx.Z = x029 == 0;
                ctx.C = x029 < x027;
                ctx.V = (int)((x027 ^ x029) & (x028 ^ x029)) < 0;
                ctx.R0 = x029;
                Scheduler.Cycles += JumpCycles(0x020DB2D8, true);
                ctx.R14 = 0x020DB4C7;
                PushActiveCall(0x020DB4C6);
                Funcs.FUN_020DB2D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB4C6)) return;
            }
            l003:;
            uint x000;
            while (true)
            {
                Scheduler.Cycles += 1 + FetchCycles(0x020DB4C0, 1, true);
                var sp001 = ctx.R13;
                var sp002 = sp001;
                ctx.R4 = Memory.Read32(sp002);
                x000 = Memory.Read32(sp002 + 0x04);
                Scheduler.Cycles -= SequentialSaving(sp002, 2, false);
                ctx.R13 = sp001 + 0x08;
                Scheduler.Cycles += JumpCycles(x000, (x000 & 0x01) != 0 ? true : false);
                // Unsigned subtraction limits the range check to 0x020DB4A6 through 0x020DB4CF,
                // this function's own body. Any other target inside it is an error, and targets
                // outside run as an indirect jump followed by a tail jump back to the entry return
                // address.
                if ((x000 & ~1u) != l004)
                {
                    // A return to 0x020DB4C6 re-runs this exit sequence, which pops another frame.
                    if ((x000 & ~1u) == 0x020DB4C6)
                    {
                        continue;
                    }
                    if ((x000 & ~1u) - 0x020DB4A6 < 0x2A)
                    {
                        throw JumpError("FUN_020DB4A4", 0x020DB4C6, x000);
                    }
                    var x001 = ctx.R14;
                    IndirectJump(ctx, x000);
                    TailJump(ctx, x001, l004);
                }
                break;
            }
            // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address. All other
            // bits are kept.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (x000 & 0x00000001) << 5), 0xff);
            return;
        }
    }
}
