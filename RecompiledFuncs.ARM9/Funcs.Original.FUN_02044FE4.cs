/*
 * Runs one guest ARM9 routine against the register context and emulated memory, adding each
 * block's cycle cost to the scheduler as it goes. It saves r4-r7 and lr on the emulated stack,
 * reserves 28 bytes of locals, and gets a base pointer for six 48-byte entries from one of two
 * callees. It then fills a word table with -1 and sets a flag word in each of the six entries. A
 * loop walks candidate 38-byte records and claims up to six slots, giving each slot an index from
 * a six-byte flag table and writing its addresses into several tables. Afterwards it stores the
 * slot count, clamps a selected index to that count, calls further helpers, and returns through
 * the saved address; every call site is also a resume point for the resume and unwind mechanism.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using CPU = LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02044FE4: PUSH {r4-r7, lr}
        public static void FUN_02044FE4(RecompContext ctx)
        {
            // Records entry at the routine's address (33837028 is 0x02044FE4, the address in the
            // header comment).
            CPU.NoteEntry(33837028u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return address against it to tell a plain return from a jump elsewhere.
            uint saveMask = ctx.R14 & ~1u;
            // When a resume is pending, the address it was taken at picks the label to continue
            // from, skipping the prologue. Each argument is a label address in decimal (for
            // example 33837054 is 0x02044FFE). The list covers the label after every call and
            // every branch target. If none of them matches, execution falls through and starts
            // from the top.
            if (CPU.HasPendingResume)
            {
                if (CPU.TakePendingResume(33837054u)) goto RESUME_02044FFE;
                if (CPU.TakePendingResume(33837066u)) goto RESUME_0204500A;
                if (CPU.TakePendingResume(33837070u)) goto LAB_0204500E;
                if (CPU.TakePendingResume(33837080u)) goto RESUME_02045018;
                if (CPU.TakePendingResume(33837088u)) goto LAB_02045020;
                if (CPU.TakePendingResume(33837110u)) goto LAB_02045036;
                if (CPU.TakePendingResume(33837138u)) goto LAB_02045052;
                if (CPU.TakePendingResume(33837154u)) goto RESUME_02045062;
                if (CPU.TakePendingResume(33837170u)) goto RESUME_02045072;
                if (CPU.TakePendingResume(33837194u)) goto RESUME_0204508A;
                if (CPU.TakePendingResume(33837204u)) goto RESUME_02045094;
                if (CPU.TakePendingResume(33837248u)) goto LAB_020450C0;
                if (CPU.TakePendingResume(33837258u)) goto LAB_020450CA;
                if (CPU.TakePendingResume(33837260u)) goto LAB_020450CC;
                if (CPU.TakePendingResume(33837264u)) goto LAB_020450D0;
                if (CPU.TakePendingResume(33837282u)) goto RESUME_020450E2;
                if (CPU.TakePendingResume(33837300u)) goto LAB_020450F4;
                if (CPU.TakePendingResume(33837314u)) goto LAB_02045102;
                if (CPU.TakePendingResume(33837316u)) goto LAB_02045104;
                if (CPU.TakePendingResume(33837320u)) goto LAB_02045108;
                if (CPU.TakePendingResume(33837330u)) goto LAB_02045112;
                if (CPU.TakePendingResume(33837340u)) goto LAB_0204511C;
                if (CPU.TakePendingResume(33837364u)) goto RESUME_02045134;
                if (CPU.TakePendingResume(33837404u)) goto LAB_0204515C;
                if (CPU.TakePendingResume(33837410u)) goto LAB_02045162;
                if (CPU.TakePendingResume(33837416u)) goto LAB_02045168;
                if (CPU.TakePendingResume(33837424u)) goto RESUME_02045170;
                if (CPU.TakePendingResume(33837448u)) goto LAB_02045188;
                if (CPU.TakePendingResume(33837468u)) goto LAB_0204519C;
                if (CPU.TakePendingResume(33837492u)) goto RESUME_020451B4;
                if (CPU.TakePendingResume(33837498u)) goto RESUME_020451BA;
                if (CPU.TakePendingResume(33837518u)) goto RESUME_020451CE;
            }
            // Charges fetch cycles for the first 13 instructions of the block up front; each later
            // block charges its own cost the same way.
            Sched.Cycles += CPUTiming.FetchCycles(33837024u, 13, true);
            CPU.NoteBlock(ctx, 33837028u);
            // Pending scheduler events are serviced only at block heads, once the cycle count
            // reaches the next event time.
            if (Sched.Cycles >= Sched.NextEvent) CPU.HandleEvents(ctx, 33837028u);
            uint r0 = ctx.R13;
            uint r1 = (r0 - 20u);
            // Emulates PUSH {r4-r7, lr}: five words stored in ascending order starting 20 bytes
            // below SP, with lr at the highest address.
            Mem.Write32(r1, ctx.R4);
            Mem.Write32((r1 + 4u), ctx.R5);
            Mem.Write32((r1 + 8u), ctx.R6);
            Mem.Write32((r1 + 12u), ctx.R7);
            Mem.Write32((r1 + 16u), ctx.R14);
            // The multi-word store is charged as one sequential burst, so the saving for five
            // back-to-back words is taken back off the cycle count.
            Sched.Cycles -= CPUTiming.SequentialSaving(r1, 5, true);
            ctx.R13 = (r0 - 20u);
            // Reserves 28 bytes of locals. Offsets used below: +0 loop pass counter, +4 slot times
            // 12, +8 current entry pointer, +12 compare value, +16 base compare value, +20 entry
            // array base, +24 a callee result.
            ctx.R13 = (ctx.R13 - 28u);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837524u);
            ctx.R5 = 35250668u;
            ctx.R4 = 33u;
            // R5 keeps this pointer address; the word loaded from it plus 528 (33 shifted left by
            // 4) is the first argument here and again before the final call.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R4 = (ctx.R4 << 4);
            ctx.C = (ctx.R0 + ctx.R4) < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R4))
                & (ctx.R4 ^ (ctx.R0 + ctx.R4))) < 0;
            ctx.R0 = (ctx.R0 + ctx.R4);
            ctx.R1 = 1u;
            ctx.R2 = 55u;
            ctx.R6 = 1u;
            uint r3 = 55u;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            ctx.R7 = r3;
            // Arguments to FUN_0206A5FC: R0 = loaded word + 528, R1 = 1, R2 = 55. R6 and R7 hold
            // copies of 1 and 55 for the alternative call made when this one returns zero.
            Sched.Cycles += CPUTiming.JumpCycles(33990140U, true);
            // The return address is the resume address plus one. Bit 0 is the same bit the
            // epilogue copies into the CPSR Thumb bit.
            ctx.R14 = 33837055u;
            // Marks this call site as active while the callee runs, so an unwind can resume
            // exactly at RESUME_02044FFE.
            CPU.PushActiveCall(33837054u);
                Funcs.FUN_0206A5FC(ctx);
            CPU.PopActiveCall();
            // If the callee left the CPU unwinding and this call site does not take the resume,
            // the method returns at once so the unwind reaches the caller. Otherwise execution
            // goes on at the next label.
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837054u)) return;

    RESUME_02044FFE:
            Sched.Cycles += CPUTiming.FetchCycles(33837024u, 1, true) + CPUTiming.FetchCycles(33837056u, 2, true);
            // Z is taken from the callee's result before R0 is overwritten by reloading the same
            // pointer word, so the branch tests the call result, not the reloaded value.
            ctx.Z = (ctx.R0 == 0);
            ctx.R0 = Loads.Word(ctx.R5);
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837070U, true);
                goto LAB_0204500E;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837056u, 3, true);
            ctx.N = (int)(ctx.R0 + ctx.R4) < 0;
            ctx.Z = (ctx.R0 + ctx.R4) == 0;
            ctx.C = (ctx.R0 + ctx.R4) < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R4))
                & (ctx.R4 ^ (ctx.R0 + ctx.R4))) < 0;
            // Non-zero result: FUN_0206BF90 is called with R0 = loaded word + 528, and R1 and R2
            // still hold whatever the previous callee left in them.
            ctx.R0 = (ctx.R0 + ctx.R4);
            Sched.Cycles += CPUTiming.JumpCycles(33996688U, true);
            ctx.R14 = 33837067u;
            CPU.PushActiveCall(33837066u);
                Funcs.FUN_0206BF90(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837066u)) return;

    RESUME_0204500A:
            Sched.Cycles += CPUTiming.FetchCycles(33837056u, 2, true);
            // The returned pointer becomes the base of six 48-byte entries at SP+20. Every entry
            // address below is computed as this base plus 48 times an index.
            Mem.Write32((ctx.R13 + 20u), ctx.R0);
            Sched.Cycles += CPUTiming.JumpCycles(33837088U, true);
            goto LAB_02045020;
    LAB_0204500E:
            Sched.Cycles += CPUTiming.FetchCycles(33837056u, 5, true);
            // Zero result: FUN_0206BF14 gets R0 = loaded word + 528, R1 = 1 (from R6) and R2 = 55
            // (from R7). These are the same values the first call received.
            ctx.R0 = (ctx.R0 + ctx.R4);
            ctx.R1 = ctx.R6;
            {
                uint t = (ctx.R7 + 0u);
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.C = (t < ctx.R7);
                ctx.V = (int)((ctx.R7 ^ t)
                    & (0u ^ t)) < 0;
                ctx.R2 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33996564U, true);
            ctx.R14 = 33837081u;
            CPU.PushActiveCall(33837080u);
                Funcs.FUN_0206BF14(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837080u)) return;

    RESUME_02045018:
            Sched.Cycles += CPUTiming.FetchCycles(33837056u, 4, true);
            // Only this path also clears the word at 35276832. The non-zero path skips that store
            // by jumping straight to LAB_02045020.
            Mem.Write32((ctx.R13 + 20u), ctx.R0);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837528u);
            ctx.R0 = 35276832u;
            ctx.R1 = 0u;
            Mem.Write32(ctx.R0, ctx.R1);
    LAB_02045020:
            Sched.Cycles += CPUTiming.FetchCycles(33837088u, 11, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837532u);
            ctx.R0 = 34809040u;
            ctx.R3 = 0u;
            // The base compare value is the word at 34809040+16, times 6, plus 1. For example, a
            // stored 2 gives 13, which is kept at SP+16.
            ctx.R1 = Loads.Word((ctx.R0 + 16u));
            ctx.R0 = 6u;
            r0 = (ctx.R1 * ctx.R0);
            ctx.R0 = r0;
            ctx.R0 = (ctx.R0 + 1u);
            Mem.Write32((ctx.R13 + 16u), ctx.R0);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837536u);
            ctx.R1 = 34809224u;
            // R2 = 0 - 1 wraps to 0xFFFFFFFF, the value stored into each of six words of the table
            // at 34809224.
            ctx.R2 = (ctx.R3 - 1u);
            ctx.R0 = 1u;
            ctx.R5 = 48u;
    LAB_02045036:
            Sched.Cycles += CPUTiming.FetchCycles(33837088u, 5, true) + CPUTiming.FetchCycles(33837120u, 5, true);
            CPU.NoteBlock(ctx, 33837110u);
            if (Sched.Cycles >= Sched.NextEvent) CPU.HandleEvents(ctx, 33837110u);
            // Loop body for R3 = 0..5: table word R3 gets -1, and entry R3 (base + 48*R3) gets 1
            // at offset 16. For R3 = 2 that is table+8 and base+96+16.
            ctx.R4 = (ctx.R3 << 2);
            ctx.R6 = ctx.R3;
            Mem.Write32((ctx.R1 + ctx.R4), ctx.R2);
            ctx.R4 = Loads.Word((ctx.R13 + 20u));
            {
                uint t = (ctx.R5 * ctx.R6);
                ctx.R6 = t;
                ctx.R4 = (ctx.R4 + t);
            }
            ctx.R3 = (ctx.R3 + 1u);
            Mem.Write32((ctx.R4 + 16u), ctx.R0);
            {
                uint t = (ctx.R3 - 6u);
                ctx.N = (int)t < 0;
                ctx.V = (int)((ctx.R3 ^ 6u)
                    & (ctx.R3 ^ t)) < 0;
            }
            // N != V after R3 - 6 is a signed less-than test, so the loop runs exactly six times
            // (R3 = 0 through 5).
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837110U, true);
                goto LAB_02045036;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837120u, 4, true);
            // Clears the pass counter at SP+0 and the claimed-slot count R5. Control then enters
            // the main loop at its R5 < 6 test.
            ctx.R0 = 0u;
            Mem.Write32(ctx.R13, ctx.R0);
            ctx.R5 = 0u;
            Sched.Cycles += CPUTiming.JumpCycles(33837410U, true);
            goto LAB_02045162;
    LAB_02045052:
            Sched.Cycles += CPUTiming.FetchCycles(33837120u, 7, true) + CPUTiming.FetchCycles(33837152u, 1, true);
            CPU.NoteBlock(ctx, 33837138u);
            if (Sched.Cycles >= Sched.NextEvent) CPU.HandleEvents(ctx, 33837138u);
            // Main loop head. Compare value = base compare value + pass counter; with 13 at SP+16,
            // passes 0, 1, 2 give 13, 14, 15.
            ctx.R1 = Loads.Word((ctx.R13 + 16u));
            ctx.R0 = Loads.Word(ctx.R13);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837540u);
            ctx.R4 = 36154996u;
            ctx.R0 = (ctx.R1 + ctx.R0);
            Mem.Write32((ctx.R13 + 12u), ctx.R0);
            ctx.N = (int)(ctx.R4 + 0u) < 0;
            ctx.Z = (ctx.R4 + 0u) == 0;
            ctx.C = ((ctx.R4 + 0u) < ctx.R4);
            ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 0u))
                & (0u ^ (ctx.R4 + 0u))) < 0;
            // R4 holds 36154996 across the FUN_02044D28 call and is passed again as R0 to
            // FUN_02044D6C below.
            ctx.R0 = (ctx.R4 + 0u);
            Sched.Cycles += CPUTiming.JumpCycles(33836328U, true);
            ctx.R14 = 33837155u;
            CPU.PushActiveCall(33837154u);
                Funcs.FUN_02044D28(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837154u)) return;

    RESUME_02045062:
            Sched.Cycles += CPUTiming.FetchCycles(33837152u, 3, true);
            // The loop stops claiming slots once the compare value is signed-greater than
            // FUN_02044D28's result; the following test (!Z and N == V) is a signed greater-than.
            ctx.R1 = Loads.Word((ctx.R13 + 12u));
            {
                uint t = (ctx.R1 - ctx.R0);
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.C = (ctx.R1 >= ctx.R0);
                ctx.V = (int)((ctx.R1 ^ ctx.R0)
                    & (ctx.R1 ^ t)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837416U, true);
                goto LAB_02045168;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837152u, 5, true);
            // Shifting left then right by 16 keeps only the low halfword, zero-extended. For
            // example, 0x00012345 becomes 0x2345.
            ctx.R1 = (ctx.R1 << 16);
            ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 0u))
                & (0u ^ (ctx.R4 + 0u))) < 0;
            ctx.R0 = (ctx.R4 + 0u);
            {
                uint t = (ctx.R1 >> 16);
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.C = ((ctx.R1 & 32768u) != 0u);
                ctx.R1 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33836396U, true);
            ctx.R14 = 33837171u;
            CPU.PushActiveCall(33837170u);
                Funcs.FUN_02044D6C(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837170u)) return;

    RESUME_02045072:
            Sched.Cycles += CPUTiming.FetchCycles(33837152u, 7, true) + CPUTiming.FetchCycles(33837184u, 5, true);
            // The FUN_02044D6C result is kept at SP+24 because R0 is reused for the two calls that
            // follow.
            Mem.Write32((ctx.R13 + 24u), ctx.R0);
            ctx.R0 = 38u;
            ctx.R7 = ctx.R5;
            // R7 = 38 * R5 is the byte offset of record R5 in the 38-byte record array at
            // 34810008, and R6 is that record's address. For R5 = 2: offset 76, address 34810084.
            ctx.R7 = (ctx.R0 * ctx.R7);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837544u);
            ctx.R0 = 34810008u;
            ctx.R1 = 0u;
            ctx.R6 = (ctx.R0 + ctx.R7);
            ctx.C = ((ctx.R6 + 0u) < ctx.R6);
            ctx.V = (int)((ctx.R6 ^ (ctx.R6 + 0u))
                & (0u ^ (ctx.R6 + 0u))) < 0;
            ctx.R0 = (ctx.R6 + 0u);
            ctx.R2 = 38u;
            {
                uint t = 0u;
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                // Arguments to FUN_0200E480 are (record address, 0, 38). R4 is zeroed here and
                // later serves as the default slot index.
                ctx.R4 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33612928U, true);
            ctx.R14 = 33837195u;
            CPU.PushActiveCall(33837194u);
                Funcs.FUN_0200E480(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837194u)) return;

    RESUME_0204508A:
            Sched.Cycles += CPUTiming.FetchCycles(33837184u, 5, true);
            // Arguments to FUN_01FF9A60 are (saved FUN_02044D6C result, record address, 38).
            ctx.R0 = Loads.Word((ctx.R13 + 24u));
            ctx.C = ((ctx.R6 + 0u) < ctx.R6);
            ctx.V = (int)((ctx.R6 ^ (ctx.R6 + 0u))
                & (0u ^ (ctx.R6 + 0u))) < 0;
            ctx.R1 = (ctx.R6 + 0u);
            ctx.R2 = 38u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            // This call is charged a flat 2 cycles instead of a JumpCycles lookup.
            Sched.Cycles += 2;
            ctx.R14 = 33837205u;
            CPU.PushActiveCall(33837204u);
                Funcs.FUN_01FF9A60(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837204u)) return;

    RESUME_02045094:
            Sched.Cycles += CPUTiming.FetchCycles(33837184u, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837544u);
            ctx.R0 = 34810008u;
            // The first halfword of record R5 decides the pass. Any value other than 0xFFFF skips
            // the claim: only the pass counter advances, R5 stays the same, and the same record is
            // reprocessed on the next pass.
            ctx.R1 = Loads.Halfword((ctx.R0 + ctx.R7));
            Sched.Cycles += CPUTiming.ReadWordCycles(33837548u);
            ctx.R0 = 65535u;
            {
                uint t = (ctx.R1 - ctx.R0);
                ctx.Z = t == 0;
            }
            if (ctx.Z == false)
            {  // !=
                Sched.Cycles += CPUTiming.JumpCycles(33837404U, true);
                goto LAB_0204515C;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837184u, 1, true) + CPUTiming.FetchCycles(33837216u, 16, true);
            ctx.R0 = 38u;
            ctx.R1 = ctx.R5;
            // Claim path: R7 is recomputed as the record address, and entry R5 (base + 48*R5) is
            // saved at SP+8. Entry offset 32 gets the record's halfword at +32, and the record's
            // halfword at +12 is cleared (R4 is 0 here).
            ctx.R1 = (ctx.R0 * ctx.R1);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837544u);
            ctx.R0 = 34810008u;
            ctx.R2 = ctx.R4;
            ctx.R7 = (ctx.R0 + ctx.R1);
            ctx.R0 = 48u;
            ctx.R1 = ctx.R5;
            ctx.R1 = (ctx.R0 * ctx.R1);
            ctx.R0 = Loads.Word((ctx.R13 + 20u));
            ctx.R0 = (ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R7 + 32u));
            Mem.Write32((ctx.R13 + 8u), ctx.R0);
            Mem.Write32((ctx.R0 + 32u), ctx.R1);
            Mem.Write16((ctx.R7 + 12u), (ushort)ctx.R4);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837552u);
            // Starts a first-free scan of the six-byte flag table at 34809124 with R2 = 0 (set
            // from R4 above).
            ctx.R1 = 34809124u;
            Sched.Cycles += CPUTiming.JumpCycles(33837260U, true);
            goto LAB_020450CC;
    LAB_020450C0:
            Sched.Cycles += CPUTiming.FetchCycles(33837248u, 3, true);
            CPU.NoteBlock(ctx, 33837248u);
            if (Sched.Cycles >= Sched.NextEvent) CPU.HandleEvents(ctx, 33837248u);
            // A non-zero byte moves on to the next index. The first zero byte becomes R4 and ends
            // the scan. If all six are non-zero, R4 stays 0; for flags [1,1,0,...], R4 becomes 2.
            ctx.R0 = Mem.Read8((ctx.R1 + ctx.R2));
            {
                uint t = ctx.R0;
                ctx.Z = t == 0;
            }
            if (ctx.Z == false)
            {  // !=
                Sched.Cycles += CPUTiming.JumpCycles(33837258U, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(33837248u, 2, true);
                ctx.R4 = ctx.R2;
                Sched.Cycles += CPUTiming.JumpCycles(33837264U, true);
                goto LAB_020450D0;
            }
    LAB_020450CA:
            Sched.Cycles += CPUTiming.FetchCycles(33837248u, 1, true);
            ctx.R2 = (ctx.R2 + 1u);
    LAB_020450CC:
            Sched.Cycles += CPUTiming.FetchCycles(33837248u, 2, true);
            {
                uint t = (ctx.R2 - 6u);
                ctx.N = (int)t < 0;
                ctx.V = (int)((ctx.R2 ^ 6u)
                    & (ctx.R2 ^ t)) < 0;
            }
            // Signed R2 < 6, so at most six flag bytes are examined.
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837248U, true);
                goto LAB_020450C0;
            }
    // SP+4 holds R5 * 12, the offset of slot R5's 12-byte row in the table at 34809248.
    LAB_020450D0:
            Sched.Cycles += CPUTiming.FetchCycles(33837248u, 8, true) + CPUTiming.FetchCycles(33837280u, 1, true);
            ctx.R0 = 12u;
            r0 = (ctx.R5 * ctx.R0);
            ctx.R0 = r0;
            Mem.Write32((ctx.R13 + 4u), ctx.R0);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837556u);
            ctx.R2 = 34809248u;
            ctx.R1 = Loads.Word((ctx.R13 + 4u));
            // Arguments to FUN_020122D8: R0 = record + 2, R1 = 34809248 + 12*R5.
            ctx.R0 = (ctx.R7 + 2u);
            ctx.N = (int)(ctx.R2 + ctx.R1) < 0;
            ctx.Z = (ctx.R2 + ctx.R1) == 0;
            ctx.C = ((ctx.R2 + ctx.R1) < ctx.R2);
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R1))
                & (ctx.R1 ^ (ctx.R2 + ctx.R1))) < 0;
            ctx.R1 = (ctx.R2 + ctx.R1);
            Sched.Cycles += CPUTiming.JumpCycles(33628888U, true);
            ctx.R14 = 33837283u;
            CPU.PushActiveCall(33837282u);
                Funcs.FUN_020122D8(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837282u)) return;

    RESUME_020450E2:
            Sched.Cycles += CPUTiming.FetchCycles(33837280u, 2, true);
            {
                uint t = ctx.R0;
                ctx.Z = t == 0;
            }
            // A zero result takes the direct path: mark the chosen flag byte and record the index
            // for slot R5.
            if (ctx.Z == true)
            {  // ==
                Sched.Cycles += CPUTiming.JumpCycles(33837330U, true);
                goto LAB_02045112;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837280u, 4, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837560u);
            ctx.R1 = 34809130u;
            // Non-zero result: reads the index last stored for slot R5 in the six-byte table at
            // 34809130. Only when that index equals the newly chosen R4 is a second scan run.
            ctx.R0 = Mem.Read8((ctx.R1 + ctx.R5));
            {
                uint t = (ctx.R4 - ctx.R0);
                ctx.Z = t == 0;
            }
            if (ctx.Z == false)
            {  // !=
                Sched.Cycles += CPUTiming.JumpCycles(33837320U, true);
                goto LAB_02045108;
            }
            Sched.Cycles += CPUTiming.FetchCycles(33837280u, 3, true);
            // The second scan looks for a zero flag byte whose index differs from R4. For flags
            // [1,0,0,...] with R4 = 1: index 0 is set, index 1 equals R4, and index 2 is chosen.
            ctx.R2 = 0u;
            Sched.Cycles += CPUTiming.ReadWordCycles(33837552u);
            ctx.R3 = 34809124u;
            Sched.Cycles += CPUTiming.JumpCycles(33837316U, true);
            goto LAB_02045104;
    LAB_020450F4:
            Sched.Cycles += CPUTiming.FetchCycles(33837280u, 3, true);
            CPU.NoteBlock(ctx, 33837300u);
            if (Sched.Cycles >= Sched.NextEvent) CPU.HandleEvents(ctx, 33837300u);
            ctx.R0 = Mem.Read8((ctx.R3 + ctx.R2));
            {
                uint t = ctx.R0;
                ctx.Z = t == 0;
            }
            if (ctx.Z == false)
            {  // !=
                Sched.Cycles += CPUTiming.JumpCycles(33837314U, true);
                goto LAB_02045102;
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(33837280u, 2, true);
                // A free byte at the current R4 is skipped, so the replacement index always
                // differs from the old one. If no other free byte exists, R4 is left unchanged.
                ctx.Z = ((ctx.R4 - ctx.R2) == 0);
                if (ctx.Z == true)
                {  // ==
                    Sched.Cycles += CPUTiming.JumpCycles(33837314U, true);
                    goto LAB_02045102;
                }
                else
                {
                    Sched.Cycles += CPUTiming.FetchCycles(33837280u, 1, true) + CPUTiming.FetchCycles(33837312u, 1, true);
                    // R1 still holds 34809130 here, so the store at LAB_02045108 updates the same
                    // slot-to-index table as the zero-result path.
                    ctx.R4 = ctx.R2;
                    Sched.Cycles += CPUTiming.JumpCycles(33837320U, true);
                    goto LAB_02045108;
                }
            }
    LAB_02045102:
            Sched.Cycles += CPUTiming.FetchCycles(33837312u, 1, true);
            ctx.R2 = (ctx.R2 + 1u);
    LAB_02045104:
            Sched.Cycles += CPUTiming.FetchCycles(33837312u, 2, true);
            {
                uint t = (ctx.R2 - 6u);
                ctx.N = (int)t < 0;
                ctx.V = (int)((ctx.R2 ^ 6u)
                    & (ctx.R2 ^ t)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837300U, true);
                goto LAB_020450F4;
            }
    LAB_02045108:
            Sched.Cycles += CPUTiming.FetchCycles(33837312u, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837552u);
            ctx.R0 = 34809124u;
            ctx.R2 = 1u;
            // Marks flag byte R4 as used and records R4 as slot R5's index. These are the same two
            // stores as LAB_02045112, with R1 taken from the register.
            Mem.Write8((ctx.R0 + ctx.R4), (byte)ctx.R2);
            Mem.Write8((ctx.R1 + ctx.R5), (byte)ctx.R4);
            Sched.Cycles += CPUTiming.JumpCycles(33837340U, true);
            goto LAB_0204511C;
    LAB_02045112:
            Sched.Cycles += CPUTiming.FetchCycles(33837312u, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837552u);
            ctx.R0 = 34809124u;
            ctx.R1 = 1u;
            Mem.Write8((ctx.R0 + ctx.R4), (byte)ctx.R1);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837560u);
            ctx.R0 = 34809130u;
            Mem.Write8((ctx.R0 + ctx.R5), (byte)ctx.R4);
    LAB_0204511C:
            Sched.Cycles += CPUTiming.FetchCycles(33837312u, 2, true) + CPUTiming.FetchCycles(33837344u, 10, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837564u);
            ctx.R0 = 34606336u;
            ctx.R2 = (ctx.R6 + 2u);
            ctx.R1 = (ctx.R4 << 2);
            // Word R4 of the table at 34606336 gets record + 2, and entry offset 36 gets the index
            // R4.
            Mem.Write32((ctx.R0 + ctx.R1), ctx.R2);
            ctx.R0 = Loads.Word((ctx.R13 + 8u));
            Mem.Write32((ctx.R0 + 36u), ctx.R4);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837556u);
            ctx.R1 = 34809248u;
            ctx.R0 = Loads.Word((ctx.R13 + 4u));
            // FUN_0203C1A0 gets the same two addresses as FUN_020122D8 but swapped: R0 = the
            // 12-byte row, R1 = record + 2.
            ctx.R0 = (ctx.R1 + ctx.R0);
            {
                uint t = (ctx.R7 + 2u);
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.C = (t < ctx.R7);
                ctx.V = (int)((ctx.R7 ^ t)
                    & (2u ^ t)) < 0;
                ctx.R1 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33800608U, true);
            ctx.R14 = 33837365u;
            CPU.PushActiveCall(33837364u);
                Funcs.FUN_0203C1A0(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837364u)) return;

    RESUME_02045134:
            Sched.Cycles += CPUTiming.FetchCycles(33837344u, 6, true) + CPUTiming.FetchCycles(33837376u, 14, true);
            ctx.R0 = 48u;
            ctx.R1 = ctx.R5;
            ctx.R1 = (ctx.R0 * ctx.R1);
            // R2 = entry R5 again. Offsets 40 and 16 are cleared and offset 44 gets R5 + 6.
            ctx.R0 = Loads.Word((ctx.R13 + 20u));
            Sched.Cycles += CPUTiming.ReadWordCycles(33837564u);
            ctx.R3 = 34606336u;
            ctx.R2 = (ctx.R0 + ctx.R1);
            ctx.R1 = 0u;
            ctx.R0 = (ctx.R5 << 2);
            Mem.Write32((ctx.R2 + 40u), ctx.R1);
            // Word 6 + R5 of the table at 34606336 (byte offset 24 + 4*R5) gets record + 14. The
            // first six words are indexed by flag index and the next six by slot number.
            ctx.R6 = (ctx.R6 + 14u);
            ctx.R3 = (ctx.R3 + ctx.R0);
            Mem.Write32((ctx.R3 + 24u), ctx.R6);
            ctx.R3 = (ctx.R5 + 6u);
            Mem.Write32((ctx.R2 + 44u), ctx.R3);
            Mem.Write32((ctx.R2 + 16u), ctx.R1);
            ctx.R1 = Loads.Word((ctx.R13 + 12u));
            ctx.R5 = (ctx.R5 + 1u);
            // Slot R5's word in the table at 34809224, set to -1 earlier, now gets compare value -
            // 1. R0 was computed from R5 before the increment, so the old slot is written.
            ctx.R2 = (ctx.R1 - 1u);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837536u);
            ctx.R1 = 34809224u;
            Mem.Write32((ctx.R1 + ctx.R0), ctx.R2);
    LAB_0204515C:
            Sched.Cycles += CPUTiming.FetchCycles(33837376u, 2, true) + CPUTiming.FetchCycles(33837408u, 1, true);
            // Reached from both the claim path and the skip path, so the pass counter counts every
            // pass, not only claims.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = (ctx.R0 + 1u);
            Mem.Write32(ctx.R13, ctx.R0);
    LAB_02045162:
            Sched.Cycles += CPUTiming.FetchCycles(33837408u, 2, true);
            {
                uint t = (ctx.R5 - 6u);
                ctx.N = (int)t < 0;
                ctx.C = (ctx.R5 >= 6u);
                ctx.V = (int)((ctx.R5 ^ 6u)
                    & (ctx.R5 ^ t)) < 0;
            }
            // Keeps looping while fewer than six slots have been claimed (signed R5 < 6). The
            // other exit is the greater-than test after FUN_02044D28.
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += CPUTiming.FetchCycles(33837408u, 1, true);
                Sched.Cycles += CPUTiming.JumpCycles(33837138U, true);
                goto LAB_02045052;
            }
            else
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837416U, true);
            }
    LAB_02045168:
            Sched.Cycles += CPUTiming.FetchCycles(33837408u, 4, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837568u);
            // 34810022 is 34810008 + 14, the +14 field of the first 38-byte record; R0 = 0 is the
            // other argument to FUN_02025A28.
            ctx.R1 = 34810022u;
            {
                uint t = 0u;
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.R0 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33708584U, true);
            ctx.R14 = 33837425u;
            CPU.PushActiveCall(33837424u);
                Funcs.FUN_02025A28(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837424u)) return;

    RESUME_02045170:
            Sched.Cycles += CPUTiming.FetchCycles(33837408u, 8, true) + CPUTiming.FetchCycles(33837440u, 2, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837572u);
            ctx.R0 = 35276904u;
            ctx.R1 = 105u;
            Mem.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 16u;
            Sched.Cycles += CPUTiming.ReadWordCycles(33837576u);
            ctx.R0 = 35276856u;
            {
                uint t = ctx.R5;
                ctx.Z = t == 0;
            }
            Mem.Write32(ctx.R0, ctx.R1);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837580u);
            ctx.R0 = 35276912u;
            // Stores the number of claimed slots. When none were claimed, the code below
            // overwrites it with 1, so this word is never left at 0.
            Mem.Write32(ctx.R0, ctx.R5);
            if (ctx.Z == false)
            {  // !=
                Sched.Cycles += CPUTiming.JumpCycles(33837448U, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(33837440u, 2, true);
                ctx.R1 = 1u;
                Mem.Write32(ctx.R0, ctx.R1);
            }
    LAB_02045188:
            Sched.Cycles += CPUTiming.FetchCycles(33837440u, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837528u);
            ctx.R0 = 35276832u;
            // Clamps the signed word at 35276832 to at most R5 - 1 and then to at least 0. With R5
            // = 3 a stored 5 becomes 2; with R5 = 0 any positive value becomes -1 and then 0.
            ctx.R2 = (ctx.R5 - 1u);
            ctx.R1 = Loads.Word(ctx.R0);
            {
                uint t = (ctx.R2 - ctx.R1);
                ctx.N = (int)t < 0;
                ctx.V = (int)((ctx.R2 ^ ctx.R1)
                    & (ctx.R2 ^ t)) < 0;
            }
            // N == V after R2 - stored is signed R2 >= stored, so a value already in range is left
            // as it is.
            if (ctx.N == ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(33837468U, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(33837440u, 3, true);
                Mem.Write32(ctx.R0, ctx.R2);
                {
                    uint t = (ctx.R2 - 0u);
                    ctx.N = (int)t < 0;
                    ctx.V = (int)((ctx.R2 ^ 0u)
                        & (ctx.R2 ^ t)) < 0;
                }
                // Only a negative clamp result (R5 = 0) is raised to 0.
                if (ctx.N == ctx.V)
                {
                    Sched.Cycles += CPUTiming.JumpCycles(33837468U, true);
                }
                else
                {
                    Sched.Cycles += CPUTiming.FetchCycles(33837440u, 2, true);
                    ctx.R1 = 0u;
                    Mem.Write32(ctx.R0, ctx.R1);
                }
            }
    LAB_0204519C:
            Sched.Cycles += CPUTiming.FetchCycles(33837440u, 2, true) + CPUTiming.FetchCycles(33837472u, 10, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837528u);
            ctx.R0 = 35276832u;
            ctx.R3 = 1u;
            // Entry number (clamped word) gets 1 at offset 40; that is the entry at base + 48 *
            // index.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 48u;
            ctx.R2 = ctx.R1;
            ctx.R2 = (ctx.R0 * ctx.R2);
            ctx.R0 = Loads.Word((ctx.R13 + 20u));
            ctx.N = (int)(ctx.R0 + ctx.R2) < 0;
            ctx.Z = (ctx.R0 + ctx.R2) == 0;
            ctx.C = ((ctx.R0 + ctx.R2) < ctx.R0);
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R2))
                & (ctx.R2 ^ (ctx.R0 + ctx.R2))) < 0;
            ctx.R0 = (ctx.R0 + ctx.R2);
            Mem.Write32((ctx.R0 + 40u), ctx.R3);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837540u);
            ctx.R0 = 36154996u;
            Sched.Cycles += CPUTiming.JumpCycles(33836328U, true);
            ctx.R14 = 33837493u;
            CPU.PushActiveCall(33837492u);
                Funcs.FUN_02044D28(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837492u)) return;

    RESUME_020451B4:
            Sched.Cycles += CPUTiming.FetchCycles(33837472u, 3, true);
            // FUN_0203D0EC receives FUN_02044D28's result in R0 and 6 in R1; its result is saved
            // at 34809040+20.
            ctx.R1 = 6u;
            {
                uint t = (ctx.R1 - 0u);
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33804524U, true);
            ctx.R14 = 33837499u;
            CPU.PushActiveCall(33837498u);
                Funcs.FUN_0203D0EC(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837498u)) return;

    RESUME_020451BA:
            Sched.Cycles += CPUTiming.FetchCycles(33837472u, 3, true) + CPUTiming.FetchCycles(33837504u, 7, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837532u);
            ctx.R1 = 34809040u;
            Mem.Write32((ctx.R1 + 20u), ctx.R0);
            Sched.Cycles += CPUTiming.ReadWordCycles(33837524u);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33u;
            ctx.R0 = (ctx.R0 << 4);
            ctx.C = ((ctx.R1 + ctx.R0) < ctx.R1);
            ctx.V = (int)((ctx.R1 ^ (ctx.R1 + ctx.R0))
                & (ctx.R0 ^ (ctx.R1 + ctx.R0))) < 0;
            // The final call, FUN_0206A638, gets the same pointer word + 528 as the first call in
            // the prologue, with R1 = 1.
            ctx.R0 = (ctx.R1 + ctx.R0);
            ctx.R1 = 1u;
            {
                uint t = ctx.R1;
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.R1 = t;
            }
            Sched.Cycles += CPUTiming.JumpCycles(33990200U, true);
            ctx.R14 = 33837519u;
            CPU.PushActiveCall(33837518u);
                Funcs.FUN_0206A638(ctx);
            CPU.PopActiveCall();
            if (CPU.IsUnwinding && !CPU.TryResumeAt(33837518u)) return;

    RESUME_020451CE:
            Sched.Cycles += 1 + CPUTiming.FetchCycles(33837504u, 2, true);
            // Releases the 28 bytes of locals before the pop so SP points at the saved r4.
            ctx.R13 = (ctx.R13 + 28u);
            uint r0_1 = ctx.R13;
            uint r1_1 = (r0_1 + 0u);
            // Emulates POP {r4-r7, pc}: words are read back in the order pushed, and SP ends 20
            // bytes higher, matching the caller's SP at entry.
            ctx.R4 = Mem.Read32(r1_1);
            ctx.R5 = Mem.Read32((r1_1 + 4u));
            ctx.R6 = Mem.Read32((r1_1 + 8u));
            ctx.R7 = Mem.Read32((r1_1 + 12u));
            uint r14 = Mem.Read32((r1_1 + 16u));
            Sched.Cycles -= CPUTiming.SequentialSaving(r1_1, 5, false);
            ctx.R13 = (r0_1 + 20u);
            Sched.Cycles += CPUTiming.JumpCycles(r14, ((r14 & 1) != 0));
            // A popped address equal to the entry return address (bit 0 ignored) is a plain
            // return. Any other value is handled as a jump.
            if ((r14 & ~1u) != (uint)(saveMask))
            {
                // Addresses of this routine's own branch targets continue at the matching label
                // inside this method.
                switch (r14 & ~1u)
                {
                    case 33837070U:
                        goto LAB_0204500E;
                    case 33837088U:
                        goto LAB_02045020;
                    case 33837110U:
                        goto LAB_02045036;
                    case 33837138U:
                        goto LAB_02045052;
                    case 33837248U:
                        goto LAB_020450C0;
                    case 33837258U:
                        goto LAB_020450CA;
                    case 33837260U:
                        goto LAB_020450CC;
                    case 33837264U:
                        goto LAB_020450D0;
                    case 33837300U:
                        goto LAB_020450F4;
                    case 33837314U:
                        goto LAB_02045102;
                    case 33837316U:
                        goto LAB_02045104;
                    case 33837320U:
                        goto LAB_02045108;
                    case 33837330U:
                        goto LAB_02045112;
                    case 33837340U:
                        goto LAB_0204511C;
                    case 33837404U:
                        goto LAB_0204515C;
                    case 33837410U:
                        goto LAB_02045162;
                    case 33837416U:
                        goto LAB_02045168;
                    case 33837448U:
                        goto LAB_02045188;
                    case 33837468U:
                        goto LAB_0204519C;
                }
                // Any other address in the 554 bytes starting at 33837030 lies inside this routine
                // but is not a known label, so it raises a jump error naming 33837520.
                if ((r14 & ~1u) - 33837030u < 554u) throw CPU.JumpError("FUN_02044FE4", 33837520u, r14);
                uint tmp_02044FE4 = ctx.R14;
                // An address outside the routine is dispatched indirectly. TailJump then gets the
                // current R14 and the entry mask so control can find its way back to the caller.
                CPU.IndirectJump(ctx, r14);
                CPU.TailJump(ctx, tmp_02044FE4, saveMask);
            }
            // On a normal return, the CPSR Thumb bit (bit 5) is set from bit 0 of the popped return
            // address, as BX would do.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14 & 1u) << 5), 0xFF);
            // R13 and the restored r4-r7 already match the caller's state; only the Thumb bit
            // needed updating.
            return;
        }
    }
}
