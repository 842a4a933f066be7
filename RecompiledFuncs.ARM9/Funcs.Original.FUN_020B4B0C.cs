/*
 * Runs a Thumb guest routine on the shared RecompContext. It saves r4 and the return address on
 * the guest stack, then calls FUN_0203C118, FUN_02026178 and FUN_0205A428 in turn. After those
 * calls it reads the word at 0x02273C20 and does its setup only while that word is zero. The setup
 * gets a pointer through FUN_02026998 and FUN_02026E04 and writes 0xA4 and 1 into that pointer's
 * first two words. It may then pass the FUN_02026998 result through FUN_020CF8DC, and it stores
 * the final value back to 0x02273C20. Each direct call is bracketed by PushActiveCall and
 * PopActiveCall so an unwinding call can re-enter at its recorded label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B4B0C(RecompContext ctx)
        {
            // NoteEntry runs before the resume checks, so it is recorded on both a fresh entry and
            // a re-entry after an unwind.
            NoteEntry(0x020B4B0C);
            // Saved caller return for the epilogue pops this frame's
            // `ldmia sp!, {r4, pc}`, which the IR flattens to IndirectJump.
            var callerRet = ctx.R14 & ~1u;
            // Active calls that resume mid-body re-enter here after a BX unwind:
            // dispatch to the recorded block.
            if (HasPendingResume && TakePendingResume(0x020B4B16)) goto L_020B4B16;
            if (HasPendingResume && TakePendingResume(0x020B4B1C)) goto L_020B4B1C;
            if (HasPendingResume && TakePendingResume(0x020B4B24)) goto L_020B4B24;
            if (HasPendingResume && TakePendingResume(0x020B4B34)) goto L_020B4B34;
            if (HasPendingResume && TakePendingResume(0x020B4B3A)) goto L_020B4B3A;
            if (HasPendingResume && TakePendingResume(0x020B4B4C)) goto L_020B4B4C;
            if (HasPendingResume && TakePendingResume(0x020B4B4E)) goto L_020B4B4E;
            if (HasPendingResume && TakePendingResume(0x020B4B52)) goto L_020B4B52;
            // Only a fresh entry reaches this point; every resumed entry has already jumped past
            // the prologue, so the stack frame below is never pushed twice for one activation.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B00, 5, true);
            NoteBlock(ctx, 0x020B4B0C);
            // Scheduler events are serviced at block entry whenever the accumulated cycle count
            // has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4B0C);
            // The frame is two words, with r4 at sp-8 and the return address at sp-4; sp is
            // lowered only after both writes, and the epilogue reads the same offsets 0 and 4.
            uint sb34_wb = ctx.R13;  // STMFD sp!, {r4, lr}
            uint sb34_a1 = sb34_wb - 8;  // pre-decrement base
            {
                Memory.Write32(sb34_a1, ctx.R4);
            }
            {
                Memory.Write32(sb34_a1 + 4, ctx.R14);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sb34_a1, 2, true);
            ctx.R13 = sb34_wb - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4B54);
            ctx.R0 = 0x02121CF4;  // ldr r0, [r0, #0x48]
            // The argument to FUN_0203C118 is the word 0x48 bytes past 0x02121CF4; FUN_020B4B60
            // passes the same word to the same function.
            ctx.R0 = Loads.Word(ctx.R0 + 0x48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            // The return address has bit 0 set to mark Thumb state, while the resume label and
            // active-call entry use the same address with bit 0 clear, for example 0x020B4B17
            // against 0x020B4B16.
            ctx.R14 = 0x020B4B17;
            PushActiveCall(0x020B4B16);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
            // If the call is unwinding and this frame cannot resume at the next block, the frame
            // returns at once and none of the remaining body, including the epilogue, runs.
            if (IsUnwinding && !TryResumeAt(0x020B4B16)) return;
    L_020B4B16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4B58);
            ctx.R0 = 0x02195B58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178, true);
            ctx.R14 = 0x020B4B1D;
            PushActiveCall(0x020B4B1C);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B1C)) return;
    L_020B4B1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B00, 2, true) + CPUTiming.FetchCycles(0x020B4B20, 2, true);
            ctx.R0 = 6;
            // movs puts the 6 in r4 as well as r0, so r4 carries it to the subtraction further
            // down; N and Z both end false for 6.
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0; ctx.R4 = ctx.R0;    // movs r4, r0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A428, true);
            ctx.R14 = 0x020B4B25;
            PushActiveCall(0x020B4B24);
            Funcs.FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B24)) return;
    L_020B4B24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4B5C);  // read
            ctx.R0 = 0x02273C20;  // ldr r0, [r0, #0]
            ctx.R0 = Loads.Word(ctx.R0);
            {
                // A compare against zero always leaves C set and V clear; only Z feeds the branch,
                // and Z is set when the word at 0x02273C20 is zero.
                uint s = ctx.R0; uint __m = 0;
                uint r = s - __m;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= __m;
                ctx.V = (int)((s ^ __m) & (s ^ r)) < 0;
            }
            // A nonzero word at 0x02273C20 skips every setup call and the store and goes straight
            // to the epilogue, leaving the word unchanged.
            if (!(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4B52, true);
                goto L_020B4B52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B20, 4, true);
            // The subtraction of 170 is unsigned 32-bit arithmetic and its result becomes the
            // argument to FUN_02026998.
            ctx.R4 = ctx.R4 - 170;  // sub r4, r4, #0xaa
            {
                // Adding zero copies r4 into r0 with N and Z taken from the value; since r < a can
                // never hold, C always ends clear, and V also always ends clear.
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;  // adds r0
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020B4B35;
            PushActiveCall(0x020B4B34);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B34)) return;
    L_020B4B34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B20, 3, true);
            {
                // r4 keeps the FUN_02026998 result, while r0 still holds the same value as the
                // argument to FUN_02026E04.
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R4 = r;  // adds r4
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020B4B3B;
            PushActiveCall(0x020B4B3A);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B3A)) return;
    L_020B4B3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B20, 3, true) + CPUTiming.FetchCycles(0x020B4B40, 3, true);
            // The pointer returned by FUN_02026E04 gets 0xA4 at offset 0 and 1 at offset 4;
            // FUN_020B4B60 reads these same offsets of its own FUN_02026E04 result as a stride and
            // an element count.
            ctx.R1 = 0xA4;  // mov r1, #0xa4
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            {
                // When the FUN_02026998 result in r4 is zero, FUN_020CF8DC is skipped and zero is
                // the value stored to 0x02273C20.
                uint __d = ctx.R4; uint __m = 0;
                uint r = __d - __m;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = __d >= __m;
                ctx.V = (int)((__d ^ __m) & (__d ^ r)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4B4E, true);
                goto L_020B4B4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B40, 3, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;  // adds r0
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF8DC, true);
            ctx.R14 = 0x020B4B4D;
            PushActiveCall(0x020B4B4C);
            Funcs.FUN_020CF8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B4C)) return;
    L_020B4B4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B40, 1, true);
            {
                // The FUN_020CF8DC result replaces r4 and is the value stored below.
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R4 = r;  // adds r4
            }
    L_020B4B4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B40, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4B5C);  // read
            ctx.R0 = 0x02273C20;
            // A nonzero value stored here makes later entries skip the setup; FUN_020B4B60 reads
            // this word and resets it to zero.
            Memory.Write32(ctx.R0, ctx.R4);
    L_020B4B52:
            uint sb35__reserved;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4B40, 1, true);
                uint sb35_mode_addr = ctx.R13;
                // Epilogue ends in indirect branches: dispatch to the saved
                // address (host tail-calls module thunks), stop at the frame
                // boundary, and resume in place once a blocking call completes.
                ctx.R4 = Memory.Read32(sb35_mode_addr + 0);
                // The popped return address goes to a local rather than straight to the program
                // counter, so the code below can choose between returning, resuming a label or
                // jumping elsewhere.
                sb35__reserved = Memory.Read32(sb35_mode_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sb35_mode_addr, 2, false);
                ctx.R13 = sb35_mode_addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(sb35__reserved, (sb35__reserved & 1u) != 0);
                // callerRet was taken at entry because every call in the body overwrites r14; a
                // popped address equal to it ends the frame normally.
                if ((sb35__reserved & ~1u) == callerRet) goto L_020B4B0C_ret;
                switch (sb35__reserved & ~1u) {
                case 0x020B4B4E: goto L_020B4B4E;
                case 0x020B4B52: goto L_020B4B52;
                default:
                    // Any other target inside this function has no block
                    // to resume at.
                    if ((sb35__reserved & ~1u) >= 0x020B4B0E && (sb35__reserved & ~1u) < 0x020B4B60) {
                        throw Recomp.JumpError("FUN_020B4B0C", 0x020B4B52, sb35__reserved);
                    }
                    break;
                }
                uint sh35saved_lr = ctx.R14;
                IndirectJump(ctx, sb35__reserved);
                TailJump(ctx, sh35saved_lr, callerRet);
    L_020B4B0C_ret: break;
            } while (true);
            // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sb35__reserved & 1u) << 5), 0xFF);
            return;
        }
    }
}
