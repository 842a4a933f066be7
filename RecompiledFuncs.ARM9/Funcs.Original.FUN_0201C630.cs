/*
 * Walks a table of records reached through the structure passed in R0 and returns 1 in R0 unless
 * some record fails, in which case it returns 0. For each index up to a byte count, it calls
 * FUN_0201E830 with a 16-byte record and a block found from the second argument. When that call
 * returns nonzero and the entry's flag bit is clear, it passes the result to FUN_0201C5AC along
 * with a matching variable-stride entry. The pass/fail result lives in the lowest pushed stack
 * slot, so it survives both calls. Cycle counting, event checks and resume labels let the
 * scheduler interrupt the code and re-enter it at call returns and branch targets.
 */
namespace RecompiledFuncs.ARM9;

using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201C630(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x201C630);
            // Caller's return address without the Thumb bit; the epilogue compares the popped LR
            // against it to tell a normal return from a jump elsewhere.
            uint returnThumb = ctx.R14 & ~1u;
            uint poppedLR = ctx.R14;
            // When re-entered during a resume, control jumps straight to the label for the pending
            // address, skipping the prologue, because the stack frame and registers already hold
            // that point's state.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x201C646)) goto l_0201C646;
                if (Recomp.TakePendingResume(0x201C648)) goto l_0201C648;
                if (Recomp.TakePendingResume(0x201C654)) goto l_0201C654;
                if (Recomp.TakePendingResume(0x201C66C)) goto l_0201C66C;
                if (Recomp.TakePendingResume(0x201C66E)) goto l_0201C66E;
                if (Recomp.TakePendingResume(0x201C67E)) goto l_0201C67E;
                if (Recomp.TakePendingResume(0x201C682)) goto l_0201C682;
                if (Recomp.TakePendingResume(0x201C684)) goto l_0201C684;
                if (Recomp.TakePendingResume(0x201C6A2)) goto l_0201C6A2;
                if (Recomp.TakePendingResume(0x201C6A4)) goto l_0201C6A4;
                if (Recomp.TakePendingResume(0x201C6B2)) goto l_0201C6B2;
                if (Recomp.TakePendingResume(0x201C6B4)) goto l_0201C6B4;
                if (Recomp.TakePendingResume(0x201C6B8)) goto l_0201C6B8;
                if (Recomp.TakePendingResume(0x201C6C0)) goto l_0201C6C0;
            }
            // Fetch costs are charged per straight run of instructions, keyed by the 0x20-aligned
            // address of the code they sit in.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C620U, 6, true);
            Recomp.NoteBlock(ctx, 0x201C630);
            // Pending scheduler events are serviced before the block's own work runs.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201C630);
            {
                // Pushes R3–R7 and LR into 24 bytes below SP; the R3 slot at the new SP doubles as
                // the result flag.
                uint addr = (uint)(ctx.R13 - 24);
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            }
            ctx.R13 = ctx.R13 - 24;
            // R6 keeps the second argument across both calls.
            ctx.R6 = ctx.R1;
            ctx.R1 = 1;
            // The result flag starts at 1; only the failure path at l_0201C6B4 ever overwrites it,
            // with 0.
            Memory.Write32((uint)(ctx.R13), ctx.R1);
            // A null R0, or a zero offset word at R0+8, makes the base pointer R7 zero.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C646, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C620U, 2, true) + CPUTiming.FetchCycles(0x201C640U, 1, true);
                ctx.R1 = Loads.Word((uint)(ctx.R0) + 8u);
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C646, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 2, true);
                    // For example, R0=0x2100000 with word 0x40 at +8 gives R7=0x2100040.
                    ctx.R7 = ctx.R0 + ctx.R1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C648, true);
                    goto l_0201C648;
                }
            }
        l_0201C646:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 1, true);
            ctx.R7 = 0;
        l_0201C648:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 6, true);
            // R4 is the header at R7 plus the halfword at R7+2, and the byte at R4+1 is the loop
            // count.
            ctx.R0 = Loads.Halfword((uint)(ctx.R7) + 2u);
            ctx.R5 = 0;
            ctx.R4 = ctx.R7 + ctx.R0;
            ctx.R0 = Memory.Read8((uint)(ctx.R4) + 1u);
            {
                // Against zero the carry is always set, so the exit branch is taken only when the
                // count is zero, returning 1 without any call.
                uint a = ctx.R0, b = 0;
                uint r = (uint)(a - b);
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V =  (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (!ctx.C || ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6C0, true);
                goto l_0201C6C0;
            }
        // Loop head; R5 is the index and runs from 0 up to, but not including, the count.
        l_0201C654:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 2, true);
            Recomp.NoteBlock(ctx, 0x201C654);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201C654);
            // R1 gets the 16-byte record for index R5: T = R4 + halfword(R4+6), and records start
            // at T + halfword(T+2). For example, R5=2 is 32 bytes in.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C66C, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 3, true);
                ctx.R0 = Memory.Read8((uint)(ctx.R4) + 1u);
                {
                    uint a = ctx.R5, b = ctx.R0;
                    ctx.C = a >= b;
                }
                if (ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C66C, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C640U, 1, true) + CPUTiming.FetchCycles(0x201C660U, 6, true);
                    ctx.R0 = Loads.Halfword((uint)(ctx.R4) + 6u);
                    ctx.R1 = ctx.R4 + ctx.R0;
                    ctx.R0 = Loads.Halfword((uint)(ctx.R1) + 2u);
                    ctx.R1 = ctx.R1 + ctx.R0;
                    ctx.R0 = ctx.R5 << 4;
                    ctx.R1 = ctx.R1 + ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C66E, true);
                    goto l_0201C66E;
                }
            }
        // A null header or an index at or past the count yields a null record pointer instead.
        l_0201C66C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C660U, 1, true);
            ctx.R1 = 0;
        l_0201C66E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C660U, 2, true);
            // A null second argument, or a zero halfword at R6+52, skips FUN_0201E830 and takes
            // the failure result R3=0.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C682, true);
                goto l_0201C682;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C660U, 3, true);
            ctx.R0 = Loads.Halfword((uint)(ctx.R6) + 52u);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C682, true);
                goto l_0201C682;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C660U, 3, true);
            {
                uint a = ctx.R6, b = ctx.R0;
                uint r = (uint)(a + b);
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V =  (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201E830, true);
            // The return address carries bit 0 set so the callee returns in Thumb state to
            // 0x201C67E.
            ctx.R14 = 0x201C67F;
            Recomp.PushActiveCall(0x201C67E);
            ARM9.Funcs.FUN_0201E830(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not target this return point, this frame
            // gives up and passes the unwind outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201C67E)) return;
        l_0201C67E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C660U, 1, true) + CPUTiming.FetchCycles(0x201C680U, 1, true);
            // R3 holds FUN_0201E830's result; it decides whether this index fails and is also the
            // fourth argument to FUN_0201C5AC.
            ctx.R3 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C684, true);
            goto l_0201C684;
        l_0201C682:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C680U, 1, true);
            ctx.R3 = 0;
        l_0201C684:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C680U, 2, true);
            // A zero result branches to l_0201C6B4, which clears the result flag and then moves to
            // the next index.
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6B4, true);
                goto l_0201C6B4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C680U, 2, true);
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6A2, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C680U, 3, true);
                ctx.R0 = Memory.Read8((uint)(ctx.R4) + 1u);
                {
                    uint a = ctx.R5, b = ctx.R0;
                    ctx.C = a >= b;
                }
                if (ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6A2, true);
                } else {
                    // Picks entry R5 from a variable-stride array: T = R4 + halfword(R4+6), stride
                    // s = halfword(T), entries start at T+4. For example, s=8 and R5=3 give T+28.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C680U, 7, true) + CPUTiming.FetchCycles(0x201C6A0U, 1, true);
                    ctx.R0 = Loads.Halfword((uint)(ctx.R4) + 6u);
                    ctx.R1 = ctx.R4 + ctx.R0;
                    ctx.R0 = Loads.Halfword((uint)(ctx.R4) + (uint)(ctx.R0));
                    ctx.R2 = ctx.R1 + 4;
                    ctx.R1 = ctx.R0;
                    {
                        uint value = (uint)(ctx.R5 * ctx.R1);
                        ctx.R1 = value;
                    }
                    ctx.R1 = ctx.R2 + ctx.R1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6A4, true);
                    goto l_0201C6A4;
                }
            }
        // A null header or out-of-range index gives R1=0, so the flag test below then reads
        // address 3.
        l_0201C6A2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 1, true);
            ctx.R1 = 0;
        l_0201C6A4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 3, true);
            // Shifting left by 31 keeps only bit 0 of the byte at R1+3; when it is set,
            // FUN_0201C5AC is skipped for this index.
            ctx.R2 = Memory.Read8((uint)(ctx.R1) + 3u);
            ctx.R2 = ctx.R2 << 31;
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6B8, true);
                goto l_0201C6B8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 4, true);
            // Arguments to FUN_0201C5AC are R0=base R7, R1=the entry, R2=second argument R6 and
            // R3=FUN_0201E830's result.
            ctx.R0 = ctx.R7;
            {
                uint a = ctx.R6, b = 0;
                uint r = (uint)(a + b);
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V =  (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R2 = r;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C5AC, true);
            ctx.R14 = 0x201C6B3;
            Recomp.PushActiveCall(0x201C6B2);
            Funcs.FUN_0201C5AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201C6B2)) return;
        l_0201C6B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C6B8, true);
            goto l_0201C6B8;
        l_0201C6B4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 2, true);
            ctx.R0 = 0;
            // The clear is permanent, so one failing index makes the whole call return 0 even if
            // later indices succeed.
            Memory.Write32((uint)(ctx.R13), ctx.R0);
        l_0201C6B8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201C6A0U, 4, true);
            // The count is re-read from memory after the calls on every pass rather than cached in
            // a register.
            ctx.R0 = Memory.Read8((uint)(ctx.R4) + 1u);
            ctx.R5 = ctx.R5 + 1;
            {
                uint a = ctx.R5, b = ctx.R0;
                uint r = (uint)(a - b);
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V =  (int)((a ^ b) & (a ^ r)) < 0;
            }
            // The comparison is unsigned, so the loop continues while R5 < count.
            if (!ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201C654, true);
                goto l_0201C654;
            }
        l_0201C6C0:
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x201C6C0U, 2, true);
                // The result flag is loaded into R0 as the return value before the frame is
                // popped.
                ctx.R0 = Loads.Word((uint)(ctx.R13));
                {
                    uint addr = (uint)(ctx.R13);
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    ctx.R7 = Memory.Read32(addr + 16);
                    uint addr_14 = Memory.Read32(addr + 20);
                    poppedLR = addr_14;
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = ctx.R13 + 24;
                    // A popped LR equal to the caller's address is the ordinary return; other
                    // values are treated as branches.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(addr_14, (addr_14 & 1u) != 0u);
                    if ((addr_14 & ~1u) == returnThumb) goto l_return;
                    // A popped address that matches one of this function's labels is followed
                    // inside the function.
                    switch (addr_14 & ~1u) {
                    case 0x201C646: goto l_0201C646;
                    case 0x201C648: goto l_0201C648;
                    case 0x201C654: goto l_0201C654;
                    case 0x201C66C: goto l_0201C66C;
                    case 0x201C66E: goto l_0201C66E;
                    case 0x201C682: goto l_0201C682;
                    case 0x201C684: goto l_0201C684;
                    case 0x201C6A2: goto l_0201C6A2;
                    case 0x201C6A4: goto l_0201C6A4;
                    case 0x201C6B4: goto l_0201C6B4;
                    case 0x201C6B8: goto l_0201C6B8;
                    case 0x201C6C0: goto l_0201C6C0;
                    default: {
                        // The unsigned subtraction accepts only 0x201C632 through 0x201C6C3, so an
                        // address inside the body with no label raises an error. Lower addresses
                        // wrap around and fail the test.
                        if ((addr_14 & ~1u) - 0x201C632u < 0x92u)
                            throw Recomp.JumpError("FUN_0201C630", 0x201C6C2, addr_14);
                        // Any address outside the function is jumped to indirectly, and control
                        // then continues back toward the original caller.
                        uint returnAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, addr_14);
                        Recomp.TailJump(ctx, returnAddr, returnThumb);
                        poppedLR = ctx.R14;
                        break;
                    }
                    }
                }
            }
        // Bit 0 of the popped LR selects Thumb or ARM state by setting CPSR bit 5 on the way out.
        l_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((poppedLR & 0x1u) << 5), 0xFF);
        }
    }

}
