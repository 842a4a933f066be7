/*
 * Runs the guest routine at 0x020743A8 on the registers and flags in ctx, charging instruction
 * costs to Scheduler.Cycles and servicing due events first. It pushes R3, R4, R5 and R14, then
 * reads the halfword at 0x0219E288+2 and branches on it. If the value is 1, it calls FUN_020B56A8.
 * If it is 2, it clears the word at +8, calls FUN_01FF997C, and calls FUN_0206A638 twice on
 * offsets from the pointer stored at 0x0219E1EC. Any other value skips these calls. Every path
 * then stores 1 at 0x02102268+20, zeroes the halfword, pops the frame and returns through the
 * saved link value.
 */
#pragma warning disable CS1591
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020743A8(RecompContext ctx)
        {
            NoteEntry(0x020743A8);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped link value with it to tell a plain return from any other jump.
            uint lr = ctx.R14 & ~1u;
            // Re-entry after an unwind jumps straight to the label recorded as pending, skipping
            // the prologue, so the saved frame from the earlier pass must still be on the stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020743B8)) goto L_020743B8;
                if (TakePendingResume(0x020743BC)) goto L_020743BC;
                if (TakePendingResume(0x020743BE)) goto L_020743BE;
                if (TakePendingResume(0x020743CC)) goto L_020743CC;
                if (TakePendingResume(0x020743DC)) goto L_020743DC;
                if (TakePendingResume(0x020743E8)) goto L_020743E8;
            }
            Scheduler.Cycles += FetchCycles(0x020743A0, 5, true);
            NoteBlock(ctx, 0x020743A8);
            // Events that are due are handled before any guest state changes, so a handler sees
            // the registers exactly as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020743A8);
            uint sp_17219158 = ctx.R13;
            uint ea_17219306 = sp_17219158 - 16;
            Memory.Write32(ea_17219306, ctx.R3);
            Memory.Write32(ea_17219306 + 4, ctx.R4);
            Memory.Write32(ea_17219306 + 8, ctx.R5);
            Memory.Write32(ea_17219306 + 12, ctx.R14);
            // The four stores count as one sequential burst, so cycles are refunded after all four
            // words are written.
            Scheduler.Cycles -= SequentialSaving(ea_17219306, 4, true);
            // SP drops by 16 only after the stores, matching a full-descending push with R3 at the
            // lowest address and R14 at SP+12.
            ctx.R13 = sp_17219158 - 16;
            Scheduler.Cycles += ReadWordCycles(0x020743F8);
            ctx.R0 = 0x0219E288;
            // The branch selector is the halfword at 0x0219E288+2, and R0 keeps that base address
            // for the store at +8 on the value-2 path.
            ctx.R1 = Halfword(ctx.R0 + 2);
            uint sub_17222964_t0 = ctx.R1;
            uint sub_17222964_t1 = 1;
            // R1 is compared with 1 and all four flags are set; Z is true only when the halfword
            // equals 1, for example R1=1 gives t2=0 and Z=true.
            uint sub_17222964_t2 = sub_17222964_t0 - sub_17222964_t1;
            ctx.N = (int)sub_17222964_t2 < 0;
            ctx.Z = sub_17222964_t2 == 0;
            ctx.C = sub_17222964_t0 >= sub_17222964_t1;
            ctx.V = (int)((sub_17222964_t0 ^ sub_17222964_t1) & (sub_17222964_t0 ^ sub_17222964_t2)) < 0;
            // The value-1 case falls through to the call at L_020743B8 instead of jumping there.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020743B8, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x020743A0, 2, true);
                uint sub_17222968_t0 = ctx.R1;
                uint sub_17222968_t1 = 2;
                // The second compare sets Z, C and V from R1-2; N keeps the value from the first
                // compare.
                uint sub_17222968_t2 = sub_17222968_t0 - sub_17222968_t1;
                ctx.Z = sub_17222968_t2 == 0;
                ctx.C = sub_17222968_t0 >= sub_17222968_t1;
                ctx.V = (int)((sub_17222968_t0 ^ sub_17222968_t1) & (sub_17222968_t0 ^ sub_17222968_t2)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020743BE, true);
                    goto L_020743BE;
                }
                // Values other than 1 and 2, such as 0, go straight to the shared tail.
                Scheduler.Cycles += FetchCycles(0x020743A0, 1, true);
                Scheduler.Cycles += JumpCycles(0x020743E8, true);
                goto L_020743E8;
            }
        L_020743B8:
            Scheduler.Cycles += FetchCycles(0x020743A0, 2, true);
            Scheduler.Cycles += JumpCycles(0x020B56A8, true);
            // The link value 0x020743BD has bit 0 set, so the callee returns in Thumb state to
            // 0x020743BC.
            ctx.R14 = 0x020743BD;
            PushActiveCall(0x020743BC);
            Funcs.FUN_020B56A8(ctx);
            PopActiveCall();
            // If the call ends by unwinding, execution continues here only when TryResumeAt
            // accepts this address; otherwise the routine returns at once, leaving its frame
            // pushed.
            if (IsUnwinding) { if (!TryResumeAt(0x020743BC)) return; }
        L_020743BC:
            Scheduler.Cycles += FetchCycles(0x020743A0, 1, true);
            Scheduler.Cycles += JumpCycles(0x020743E8, true);
            goto L_020743E8;
        L_020743BE:
            Scheduler.Cycles += FetchCycles(0x020743A0, 1, true) + FetchCycles(0x020743C0, 6, true);
            ctx.R1 = 0;
            // On the value-2 path the word at 0x0219E288+8 is cleared before the call.
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020743FC);
            ctx.R0 = 0x0219E288;
            ctx.R1 = 0;
            // R2=2 and its N and Z flags are set; the call receives R0=0x0219E288, R1=0 and R2=2.
            uint and_17219292; and_17219292 = 2;
            ctx.N = (int)and_17219292 < 0;
            ctx.Z = and_17219292 == 0;
            ctx.R2 = and_17219292;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020743CD;
            PushActiveCall(0x020743CC);
            Funcs.FUN_01FF997C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x020743CC)) return; }
        L_020743CC:
            Scheduler.Cycles += FetchCycles(0x020743C0, 8, true);
            Scheduler.Cycles += ReadWordCycles(0x02074400);
            ctx.R5 = 0x0219E1EC;
            ctx.R4 = 27;
            ctx.R0 = Word(ctx.R5);
            // R4 = 27<<4 = 432 (0x1B0), so the first call gets R0 = the word at 0x0219E1EC + 0x1B0
            // and R1 = 0.
            ctx.R4 = (uint)((uint)ctx.R4 << 4);
            uint add_17219299_t0 = ctx.R0;
            uint add_17219299_t1 = ctx.R4;
            uint add_17219299_t2 = add_17219299_t0 + add_17219299_t1;
            ctx.C = add_17219299_t2 < add_17219299_t0;
            ctx.V = (int)((add_17219299_t0 ^ add_17219299_t2) & (add_17219299_t1 ^ add_17219299_t2)) < 0;
            ctx.R0 = add_17219299_t2;
            uint sub_17222973_t0 = 0;
            ctx.N = (int)sub_17222973_t0 < 0;
            ctx.Z = sub_17222973_t0 == 0;
            ctx.R1 = sub_17222973_t0;
            Scheduler.Cycles += JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020743DD;
            PushActiveCall(0x020743DC);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x020743DC)) return; }
        L_020743DC:
            Scheduler.Cycles += FetchCycles(0x020743C0, 2, true) + FetchCycles(0x020743E0, 4, true);
            // The code depends on R4 and R5 still holding their values after the first call,
            // because the pointer is reread through R5.
            ctx.R0 = Word(ctx.R5);
            // R4 becomes 432+48 = 480 (0x1E0), the offset passed in R0 to the second call.
            ctx.R4 = (uint)((uint)ctx.R4 + (0x30));
            uint add_17219322_t0 = ctx.R0;
            uint add_17219322_t1 = ctx.R4;
            uint add_17219322_t2 = add_17219322_t0 + add_17219322_t1;
            ctx.C = add_17219322_t2 < add_17219322_t0;
            ctx.V = (int)((add_17219322_t0 ^ add_17219322_t2) & (add_17219322_t1 ^ add_17219322_t2)) < 0;
            ctx.R0 = add_17219322_t2;
            uint sub_17222980_t0 = 0;
            ctx.N = (int)sub_17222980_t0 < 0;
            ctx.Z = sub_17222980_t0 == 0;
            ctx.R1 = sub_17222980_t0;
            Scheduler.Cycles += JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020743E9;
            PushActiveCall(0x020743E8);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x020743E8)) return; }
        L_020743E8:
            Scheduler.Cycles += 1 + FetchCycles(0x020743E0, 7, true);
            Scheduler.Cycles += ReadWordCycles(0x02074404);
            ctx.R0 = 0x02102268;
            ctx.R1 = 1;
            // Every path stores 1 in the word at 0x02102268+20.
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020743F8);
            ctx.R0 = 0x0219E288;
            uint sub_17222984_t0 = 0;
            ctx.N = (int)sub_17222984_t0 < 0;
            ctx.Z = sub_17222984_t0 == 0;
            ctx.R1 = sub_17222984_t0;
            // The selector halfword is reset to 0, so a later entry takes the other-value path
            // unless something stores 1 or 2 there again.
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            uint sp_17219331 = ctx.R13;
            uint ea_17222992 = sp_17219331;
            ctx.R3 = Memory.Read32(ea_17222992);
            ctx.R4 = Memory.Read32(ea_17222992 + 4);
            ctx.R5 = Memory.Read32(ea_17222992 + 8);
            // The popped link value replaces R14 as the return target; R14 in ctx keeps its
            // current value.
            uint lr_17219332 = Memory.Read32(ea_17222992 + 12);
            Scheduler.Cycles -= SequentialSaving(ea_17222992, 4, false);
            ctx.R13 = sp_17219331 + 16;
            Scheduler.Cycles += JumpCycles(lr_17219332, (lr_17219332 & 1) != 0);
            // A pop that returns the caller's own address is an ordinary return.
            if ((lr_17219332 & ~1u) == lr) goto CALLER_RETURN;
            // A popped target inside this routine resumes at the matching label.
            switch (lr_17219332 & ~1u)
            {
                case 0x020743B8: goto L_020743B8;
                case 0x020743BE: goto L_020743BE;
                case 0x020743E8: goto L_020743E8;
            }
            // Any other target inside the routine's address range has no label to resume at and
            // raises JumpError.
            if ((lr_17219332 & ~1u) >= 0x020743AAu && (lr_17219332 & ~1u) < 0x02074408u) throw JumpError("FUN_020743A8", 0x020743F4, lr_17219332);
            uint lr_fx_17219332 = ctx.R14;
            IndirectJump(ctx, lr_17219332);
            // Targets outside the routine are run through IndirectJump, then TailJump receives the
            // prior R14 and the caller's return address.
            TailJump(ctx, lr_fx_17219332, lr);
        CALLER_RETURN:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((lr_17219332) & 1)<<5), 0xFF);
            return;
        }
    }
}
