/*
 * Five Thumb routines converted to C#, all sharing one RecompContext register file, emulated
 * memory and the scheduler cycle counter. FUN_020A77BC and FUN_020A77E0 pass their r0 to
 * FUN_020A532C. They then call FUN_020A5BA0 with r0, that result minus one, r2 = 1 and r3 = 0 or
 * 1, and turn its signed result into 1 or -1. FUN_020A7854 and FUN_020A7860 set r1 to 1 or 0 and
 * jump into FUN_020A7804. FUN_020A7804 calls FUN_020B0034 and FUN_020B0008, once per 8-byte table
 * entry, and then makes the same FUN_020A5BA0 call with that r1 as r3. All five charge cycles and
 * service due events at entry, and each call is bracketed so an unwind can resume at the label
 * just after it.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs.Original;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns r0 = 1 when FUN_020A5BA0 gives a result of zero or more, and r0 = -1
        /// (0xFFFFFFFF) otherwise; the caller's r0 is the argument to FUN_020A532C and again the
        /// first argument to FUN_020A5BA0.
        /// </summary>
        public static void FUN_020A77BC(RecompContext ctx) {
            Recomp.NoteEntry(0x020A77BCu);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // return address against it to tell an ordinary return from any other jump.
            uint _lr_ = ctx.R14 & 0xFFFFFFFEu;
            // When resuming inside this routine after an unwind, control skips the prologue and
            // lands at the label matching the recorded address: just after an interrupted call, or
            // at a branch target.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A77C4u)) goto label_020A77C4;
                if (Recomp.TakePendingResume(0x020A77D6u)) goto label_020A77D6;
                if (Recomp.TakePendingResume(0x020A77DCu)) goto label_020A77DC;
            }
            // Cycles are added before the event check, so an event that falls due during this
            // first block is handled at entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77A0, 2, true) + CPUTiming.FetchCycles(0x020A77C0, 2, true);
            Recomp.NoteBlock(ctx, 0x020A77BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A77BC);
            // Emulates push {r3, r4, r5, lr}: four words from sp-16 upward, lowest register at the
            // lowest address; SequentialSaving credits back cycles for the burst before sp is
            // lowered.
            uint sp = ctx.R13; uint addr = sp - 0x10u;
            Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4u, ctx.R4); Memory.Write32(addr + 8u, ctx.R5); Memory.Write32(addr + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 0x10u;
            // @o:0x020A77BE mov r4, r0
            { uint a0 = ctx.R0; uint op1220 = 0u; uint res = a0 + op1220; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a0; ctx.V = (int)((a0 ^ res) & (op1220 ^ res)) < 0; ctx.R4 = res; }
            // r4 already holds a copy of the incoming r0, because r0 is overwritten by
            // FUN_020A532C's result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address 0x020A77C4 with bit 0 set keeps the return in Thumb state and
            // matches the resume label below.
            ctx.R14 = 0x020A77C5u;
            // PushActiveCall and PopActiveCall record the resume address around the call.
            Recomp.PushActiveCall(0x020A77C4u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this address is not the one to resume at, the routine
            // returns at once without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A77C4u)) return;
label_020A77C4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77C0, 9, true);
            // @o:0x020A77C4 mov r1, r0
            ctx.R1 = ctx.R0;
            // @o:0x020A77C6 mov r0, r4
            ctx.R0 = ctx.R4;
            // @o:0x020A77C8 sub r1, r1, #0x1
            { uint a2 = ctx.R1; uint op1181 = 1u; uint res = a2 - op1181; ctx.C = a2 >= op1181; ctx.V = (int)((a2 ^ op1181) & (a2 ^ res)) < 0; ctx.R1 = res; }
            // FUN_020A5BA0 receives r0 = original r0, r1 = FUN_020A532C's result minus one (5
            // gives 4), r2 = 1, r3 = 0.
            ctx.R2 = 0x1u;
            ctx.R3 = 0x0u;
            // r5 = 1 is the result kept when FUN_020A5BA0 returns a non-negative value.
            ctx.R5 = 0x1u;
            // @o:0x020A77D0 and r4, r0, #0x0
            { uint res = ctx.R0 & 0x0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R4 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0u, true);
            ctx.R14 = 0x020A77D7u;
            Recomp.PushActiveCall(0x020A77D6u);
            FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A77D6u)) return;
label_020A77D6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77C0, 2, true);
            // @o:0x020A77D6 cmp r0, #0x0
            { uint a3 = ctx.R0; uint op1016 = 0x0u; uint res = a3 - op1016; ctx.N = (int)res < 0; ctx.V = (int)((a3 ^ op1016) & (a3 ^ res)) < 0; }
            // cmp r0, #0 then N == V is a signed greater-or-equal test: 0 or above skips to the
            // epilogue with r5 = 1, and a negative result falls through.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A77DCu, true);
                goto label_020A77DC;
            }
            // r4 was cleared by the and with zero above, so r5 becomes 0 - 1 = 0xFFFFFFFF, i.e.
            // -1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77C0, 1, true);
            // @o:0x020A77DA sub r5, r4, #0x1
            ctx.R5 = ctx.R4 - 0x1u;
label_020A77DC: ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A77C0, 2, true);
            // @o:0x020A77DC adds r0, r5, #0
            { uint a2450 = ctx.R5; uint op1165 = 0u; uint res = a2450 + op1165; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2450; ctx.V = (int)((a2450 ^ res) & (op1165 ^ res)) < 0; ctx.R0 = res; }
            uint targ;
            { uint spv = ctx.R13; uint p = spv;
              // Emulates pop {r3, r4, r5, pc}: restores three registers from the entry frame,
              // takes the fourth word as the return address and raises sp by 16.
              ctx.R3 = Memory.Read32(p);
              ctx.R4 = Memory.Read32(p + 4u);
              ctx.R5 = Memory.Read32(p + 8u);
              targ = Memory.Read32(p + 12u);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 4, false);
              ctx.R13 = spv + 16u;
              Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0u);
              // In the usual case the popped address equals the entry link register with bit 0
              // ignored, and only the Thumb bit update below follows.
              if ((targ & 0xFFFFFFFEu) != _lr_) {
                  // A popped address equal to a label in this routine continues there. Any other
                  // address inside the routine raises a jump error. An outside address is run
                  // through IndirectJump and then TailJump.
                  if ((targ & 0xFFFFFFFEu) == 0x020A77DCu) goto label_020A77DC;
                  if ((targ & 0xFFFFFFFEu) >= 0x020A77BEu && (targ & 0xFFFFFFFEu) <= 0x020A77DEu) throw Recomp.JumpError(nameof(FUN_020A77BC), 0x020A77DEu, targ);
                  uint linkV = ctx.R14;
                  Recomp.IndirectJump(ctx, targ);
                  Recomp.TailJump(ctx, linkV, _lr_);
              } }
            // Bit 5 of CPSR, the Thumb bit, is replaced by bit 0 of the return address; the mask
            // 0xFFFFFFDF clears only that bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targ & 1u) << 5), 255);
        }

        /// <summary>
        /// Same shape as FUN_020A77BC, with a smaller push {r4, lr} frame and r3 = 1 for
        /// FUN_020A5BA0; returns 1 for a result of zero or more, else -1.
        /// </summary>
        public static void FUN_020A77E0(RecompContext ctx) {
            Recomp.NoteEntry(0x020A77E0u);
            uint _lr_ = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A77E8u)) goto label_020A77E8;
                if (Recomp.TakePendingResume(0x020A77F8u)) goto label_020A77F8;
                if (Recomp.TakePendingResume(0x020A77FEu)) goto label_020A77FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77E0, 4, true);
            Recomp.NoteBlock(ctx, 0x020A77E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A77E0);
            // push {r4, lr}: two words at sp-8 and sp-4.
            uint sp = ctx.R13; uint addr = sp - 0x8u;
            Memory.Write32(addr, ctx.R4); Memory.Write32(addr + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 0x8u;
            // @o:0x020A77E2 mov r4, r0
            { uint a0 = ctx.R0; uint op870 = 0u; uint res = a0 + op870; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a0; ctx.V = (int)((a0 ^ res) & (op870 ^ res)) < 0; ctx.R4 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x020A77E9u;
            Recomp.PushActiveCall(0x020A77E8u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A77E8u)) return;
label_020A77E8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77E0, 8, true);
            // @o:0x020A77E8 mov r1, r0
            ctx.R1 = ctx.R0;
            // @o:0x020A77EA mov r0, r4
            ctx.R0 = ctx.R4;
            // @o:0x020A77EC sub r1, r1, #0x1
            { uint a2 = ctx.R1; uint op799 = 1u; uint res = a2 - op799; ctx.C = a2 >= op799; ctx.V = (int)((a2 ^ op799) & (a2 ^ res)) < 0; ctx.R1 = res; }
            ctx.R2 = 0x1u;
            ctx.R3 = 0x1u;
            { uint res = 0x1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R4 = res; }
            // r4 = 1 is set just before the call and is also the default result; FUN_020A5BA0 gets
            // r0 = original r0, r1 = FUN_020A532C's result minus one, r2 = 1, r3 = 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0u, true);
            ctx.R14 = 0x020A77F9u;
            Recomp.PushActiveCall(0x020A77F8u);
            FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A77F8u)) return;
label_020A77F8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77E0, 2, true);
            // @o:0x020A77F8 cmp r0, #0x0
            { uint a3 = ctx.R0; uint op688 = 0x0u; uint res = a3 - op688; ctx.N = (int)res < 0; ctx.V = (int)((a3 ^ op688) & (a3 ^ res)) < 0; }
            // Signed test on FUN_020A5BA0's result: non-negative keeps r4 = 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A77FEu, true);
                goto label_020A77FE;
            }
            // Negative result: r4 = 1 - 2 = 0xFFFFFFFF, i.e. -1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77E0, 1, true);
            // @o:0x020A77FC sub r4, r4, #0x2
            ctx.R4 = ctx.R4 - 0x2u;
label_020A77FE: ;
            // The two epilogue instructions, at 0x020A77FE and 0x020A7800, lie on either side of
            // the 0x020A7800 boundary, so each is charged against its own fetch block.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A77E0, 1, true) + CPUTiming.FetchCycles(0x020A7800, 1, true);
            // @o:0x020A77FE adds r0, r4, #0
            { uint a2461 = ctx.R4; uint op1374 = 0u; uint res = a2461 + op1374; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2461; ctx.V = (int)((a2461 ^ res) & (op1374 ^ res)) < 0; ctx.R0 = res; }
            uint targ;
            { uint spv = ctx.R13; uint p = spv;
              // pop {r4, pc}: restores r4, takes the return address from sp+4, then sp rises by 8.
              ctx.R4 = Memory.Read32(p);
              targ = Memory.Read32(p + 4u);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 2, false);
              ctx.R13 = spv + 8u;
              Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0u);
              if ((targ & 0xFFFFFFFEu) != _lr_) {
                  if ((targ & 0xFFFFFFFEu) == 0x020A77FEu) goto label_020A77FE;
                  if ((targ & 0xFFFFFFFEu) >= 0x020A77E2u && (targ & 0xFFFFFFFEu) <= 0x020A7800u) throw Recomp.JumpError(nameof(FUN_020A77E0), 0x020A7800u, targ);
                  uint linkV = ctx.R14;
                  Recomp.IndirectJump(ctx, targ);
                  Recomp.TailJump(ctx, linkV, _lr_);
              } }
            // For a Thumb return address such as 0x020A77E9, bit 0 is 1, so bit 5 is set and
            // execution continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targ & 1u) << 5), 255);
        }

        /// <summary>
        /// Reads a word at r0+0x28, so r0 must point to readable memory there. The incoming r1 is
        /// kept on the stack and later passed to FUN_020A5BA0 as r3. The result is 1 or -1 by the
        /// same signed test as above.
        /// </summary>
        public static void FUN_020A7804(RecompContext ctx) {
            Recomp.NoteEntry(0x020A7804u);
            uint _lr_ = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A7812u)) goto label_020A7812;
                if (Recomp.TakePendingResume(0x020A781Eu)) goto label_020A781E;
                if (Recomp.TakePendingResume(0x020A7826u)) goto label_020A7826;
                if (Recomp.TakePendingResume(0x020A782Au)) goto label_020A782A;
                if (Recomp.TakePendingResume(0x020A7836u)) goto label_020A7836;
                if (Recomp.TakePendingResume(0x020A7838u)) goto label_020A7838;
                if (Recomp.TakePendingResume(0x020A784Au)) goto label_020A784A;
                if (Recomp.TakePendingResume(0x020A7850u)) goto label_020A7850;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7800, 7, true);
            Recomp.NoteBlock(ctx, 0x020A7804);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7804);
            uint sp = ctx.R13; uint addr = sp - 0x18u;
            // push {r3-r7, lr}: six words from sp-24; the r3 slot at the new sp then serves as
            // local storage.
            Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4u, ctx.R4); Memory.Write32(addr + 8u, ctx.R5); Memory.Write32(addr + 12u, ctx.R6); Memory.Write32(addr + 16u, ctx.R7); Memory.Write32(addr + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = sp - 0x18u;
            // @o:0x020A7806 mov r5, r0
            ctx.R5 = ctx.R0;
            // Overwrites the saved r3 slot with the incoming r1. It is read back before the final
            // call, and the final pop loads it into r3, so the caller's r3 is not restored.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 0x28u);
            // @o:0x020A780C add r1, r1, #0x1
            { uint a2 = ctx.R1; uint op411 = 1u; uint res = a2 + op411; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2; ctx.V = (int)((a2 ^ res) & (op411 ^ res)) < 0; ctx.R1 = res; }
            // First FUN_020B0034 call: r0 is still the incoming pointer and r1 is the word at
            // +0x28 plus one, so a stored 3 passes 4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A7813u;
            Recomp.PushActiveCall(0x020A7812u);
            FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7812u)) return;
label_020A7812: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7800, 6, true);
            // r7 = word at the returned pointer+4, and r6 = word at r7+0x1C, which becomes the
            // loop count below.
            ctx.R7 = Loads.Word(ctx.R0 + 0x4u);
            // Second FUN_020B0034 call uses the word at r5+0x28 without the increment; its result
            // becomes r1 for FUN_020B0008, with r0 = r5.
            ctx.R1 = Loads.Word(ctx.R5 + 0x28u);
            // @o:0x020A7816 add r0, r5, #0x0
            { uint a2335 = ctx.R5; uint op324 = 0u; uint res = a2335 + op324; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2335; ctx.V = (int)((a2335 ^ res) & (op324 ^ res)) < 0; ctx.R0 = res; }
            ctx.R6 = Loads.Word(ctx.R7 + 0x1Cu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A781Fu;
            Recomp.PushActiveCall(0x020A781Eu);
            FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A781Eu)) return;
label_020A781E: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7800, 1, true) + CPUTiming.FetchCycles(0x020A7820, 3, true);
            // @o:0x020A781E mov r1, r0
            ctx.R1 = ctx.R0;
            // @o:0x020A7820 add r0, r5, #0x0
            { uint a2541 = ctx.R5; uint op622 = 0u; uint res = a2541 + op622; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2541; ctx.V = (int)((a2541 ^ res) & (op622 ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A7827u;
            Recomp.PushActiveCall(0x020A7826u);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7826u)) return;
label_020A7826: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7820, 2, true);
            // @o:0x020A7826 mov r4, #0x0
            ctx.R4 = 0x0u;
            // r4 is the loop index. The jump goes to the test first, so with r6 zero or negative
            // the body never runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7838u, true);
            goto label_020A7838;
label_020A782A: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7820, 6, true);
            // Each pass is its own block, so due scheduler events are serviced once per iteration.
            Recomp.NoteBlock(ctx, 0x020A782A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A782A);
            // r1 = word at r7+0x18 plus r4*8, the address of entry r4 in an 8-byte-stride table
            // (index 2 adds 16); each entry is passed to FUN_020B0008 with r0 = r5.
            ctx.R2 = Loads.Word(ctx.R7 + 0x18u);
            // @o:0x020A782E mov r0, r5
            ctx.R0 = ctx.R5;
            // @o:0x020A782C lsl r1, r4, #0x3
            ctx.R1 = ctx.R4 << 3;
            { uint a13 = ctx.R2; uint op248 = ctx.R1; uint res = a13 + op248; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a13; ctx.V = (int)((a13 ^ res) & (op248 ^ res)) < 0; ctx.R1 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A7837u;
            Recomp.PushActiveCall(0x020A7836u);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7836u)) return;
label_020A7836: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7820, 1, true);
            // @o:0x020A7836 add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 0x1u;
label_020A7838: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7820, 2, true);
            // @o:0x020A7838 cmp r4, r6
            { uint a12473 = ctx.R4; uint op234 = ctx.R6; uint res = a12473 - op234; ctx.N = (int)res < 0; ctx.V = (int)((a12473 ^ op234) & (a12473 ^ res)) < 0; }
            // Signed r4 < r6 (N != V) loops back, so a value such as 0x80000000 in r6 counts as
            // negative and ends the loop immediately.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A782Au, true);
                goto label_020A782A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7820, 2, true) + CPUTiming.FetchCycles(0x020A7840, 5, true);
            // Reads back the r1 saved at entry as r3; the final call gets r0 = r5, r1 = the count
            // r6, r2 = 1, and that saved value.
            ctx.R3 = Loads.Word(ctx.R13);
            // @o:0x020A783E mov r0, r5
            ctx.R0 = ctx.R5;
            // @o:0x020A7840 add r1, r6, #0x0
            { uint a12587 = ctx.R6; uint op248 = 0u; uint res = a12587 + op248; ctx.C = res < a12587; ctx.V = (int)((a12587 ^ res) & (op248 ^ res)) < 0; ctx.R1 = res; }
            ctx.R2 = 0x1u;
            { uint res = 0x1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R4 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0u, true);
            ctx.R14 = 0x020A784Bu;
            Recomp.PushActiveCall(0x020A784Au);
            FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A784Au)) return;
label_020A784A: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7840, 2, true);
            // @o:0x020A784A cmp r0, #0x0
            { uint a12620 = ctx.R0; uint op271 = 0x0u; uint res = a12620 - op271; ctx.N = (int)res < 0; ctx.V = (int)((a12620 ^ op271) & (a12620 ^ res)) < 0; }
            // A non-negative result keeps r4 = 1; a negative one gives r4 = 1 - 2 = -1, as in
            // FUN_020A77E0.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7850u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7840, 1, true);
                // @o:0x020A784E sub r4, r4, #0x2
                ctx.R4 = ctx.R4 - 0x2u;
            }
label_020A7850: ;
            uint targ;
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A7840, 2, true);
                // @o:0x020A7850 adds r0, r4, #0
                { uint a2360 = ctx.R4; uint op259 = 0u; uint res = a2360 + op259; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < a2360; ctx.V = (int)((a2360 ^ res) & (op259 ^ res)) < 0; ctx.R0 = res; }
                { uint spv = ctx.R13; uint p = spv;
                  // pop {r3-r7, pc}: r3 comes back as the value stored from r1 at entry, not the
                  // caller's original r3.
                  ctx.R3 = Memory.Read32(p);
                  ctx.R4 = Memory.Read32(p + 4u);
                  ctx.R5 = Memory.Read32(p + 8u);
                  ctx.R6 = Memory.Read32(p + 12u);
                  ctx.R7 = Memory.Read32(p + 16u);
                  targ = Memory.Read32(p + 20u);
                  Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 6, false);
                  ctx.R13 = spv + 24u;
                  Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0u);
                  if ((targ & 0xFFFFFFFEu) != _lr_) {
                      // Besides an ordinary return, a popped address matching one of these three
                      // labels continues there; anything else from 0x020A7806 to 0x020A7852 raises
                      // a jump error.
                      if ((targ & 0xFFFFFFFEu) == 0x020A782Au) goto label_020A782A;
                      if ((targ & 0xFFFFFFFEu) == 0x020A7838u) goto label_020A7838;
                      if ((targ & 0xFFFFFFFEu) == 0x020A7850u) goto label_020A7850;
                      if ((targ & 0xFFFFFFFEu) >= 0x020A7806u && (targ & 0xFFFFFFFEu) <= 0x020A7852u) throw Recomp.JumpError(nameof(FUN_020A7804), 0x020A7852u, targ);
                      uint linkV = ctx.R14;
                      Recomp.IndirectJump(ctx, targ);
                      Recomp.TailJump(ctx, linkV, _lr_);
                  }
                  break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targ & 1u) << 5), 255);
        }

        /// <summary>
        /// Jumps into FUN_020A7804 with r1 = 1 and the caller's r0 and R14 unchanged, so
        /// FUN_020A7804 pushes and later returns to this routine's caller.
        /// </summary>
        public static void FUN_020A7854(RecompContext ctx) {
            Recomp.NoteEntry(0x020A7854u);
            uint _lr_ = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7840, 3, true);
            Recomp.NoteBlock(ctx, 0x020A7854);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7854);
            // Cycles for reading the literal word at 0x020A785C that supplies the jump target.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A785C);
            // 0x020A7805 is FUN_020A7804's address with bit 0 set, so the jump enters it in Thumb
            // state.
            ctx.R3 = 0x020A7805u;
            // @o:0x020A7856 mov r1, #0x1
            { uint res = 0x1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R1 = res; }
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // Unless the caller's return address is FUN_020A7804 itself, IndirectJump runs
            // FUN_020A7804 and TailJump then deals with the return using the saved link value.
            if ((target & 0xFFFFFFFEu) != _lr_) {
                if ((target & 0xFFFFFFFEu) >= 0x020A7856u && (target & 0xFFFFFFFEu) <= 0x020A785Eu) throw Recomp.JumpError(nameof(FUN_020A7854), 0x020A7858u, target);
                uint linkV = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkV, _lr_);
            }
            // No return address is popped here, so the Thumb bit comes from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same as FUN_020A7854 except r1 = 0, which FUN_020A7804 passes on to FUN_020A5BA0 as r3.
        /// </summary>
        public static void FUN_020A7860(RecompContext ctx) {
            Recomp.NoteEntry(0x020A7860u);
            uint _lr_ = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7860, 3, true);
            Recomp.NoteBlock(ctx, 0x020A7860);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7860);
            // Cycles for reading the literal word at 0x020A7868 that holds the jump target.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7868);
            ctx.R3 = 0x020A7805u;
            // @o:0x020A7862 mov r1, #0x0
            { uint res = 0x0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R1 = res; }
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != _lr_) {
                // A target inside this routine's own short range has no label to continue at and
                // raises a jump error.
                if ((target & 0xFFFFFFFEu) >= 0x020A7862u && (target & 0xFFFFFFFEu) <= 0x020A786Au) throw Recomp.JumpError(nameof(FUN_020A7860), 0x020A7864u, target);
                uint linkV = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkV, _lr_);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
