/*
 * Two routines that run sequences of ARM Thumb instructions against a RecompContext, applying each
 * mnemonic shown in the comments as register, flag, memory and cycle updates. FUN_020BF2B0 fills a
 * 12-byte block on its stack and passes it through FUN_02029120, FUN_02029164 and FUN_020281F0,
 * then calls FUN_020BF27C with that block. FUN_020BF27C reads the words at offsets 0x110 and 0x11C
 * of its object and, when the first is nonzero, runs three helper calls over a 36-byte stack
 * buffer. FUN_020BF2B0 then picks a code from 0 to 3 from stack words, stores it at object + 0xF8
 * and adjusts two bits of the word at object + 0x100. Both routines bracket each call with
 * PushActiveCall/PopActiveCall and key resumes on the call's return address, so the label after
 * each call is where a resumed run re-enters.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
 public static partial class Original {
  // FUN_020bf27c @ 0x020bf27c (size=0x034) with 4 entries.
  public static void FUN_020BF27C(RecompContext ctx) {
   // 34337404 is 0x020BF27C, the entry address in the comment above. Each resume key below is the
   // R14 value set before one call with bit 0 cleared, and is the same value given to
   // PushActiveCall and TryResumeAt.
   Recomp.NoteEntry(34337404u);
   // The caller's return address with the Thumb bit cleared. The epilogue compares the popped PC
   // with it to choose between a plain return and a redirected jump.
   uint base_20bf280 = (ctx.R14 & ~(uint)1);
   // A pending resume jumps straight to the label after the interrupted call, so the prologue, the
   // stack push and the cycle charges below are skipped.
   if (Recomp.HasPendingResume) {
   if (Recomp.TakePendingResume(34337434u)) goto L_020BF298;
   if (Recomp.TakePendingResume(34337442u)) goto L_020BF2A2;
   if (Recomp.TakePendingResume(34337452u)) goto L_020BF2AC;
   }
   // Charges fetch time for the instructions up to the first branch. Scheduler events are then
   // handled once the accumulated cycles reach NextEvent.
   Scheduler.Cycles += CPUTiming.FetchCycles(34337376u, 2, true) + CPUTiming.FetchCycles(34337408u, 7, true);
   Recomp.NoteBlock(ctx, 34337404u);
   if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 34337404u);
   }
   // stmdb/sw: SP=SP+-12
   uint t0_000002 = ctx.R13;
   // Pushes R4, R5 and LR full-descending: R4 goes to the lowest address. The epilogue's ldmia at
   // SP reads them back in the same order.
   uint t1_000002 = t0_000002 - 12u;
   Memory.Write32(t1_000002 + 0u, ctx.R4);
   Memory.Write32(t1_000002 + 4u, ctx.R5);
   Memory.Write32(t1_000002 + 8u, ctx.R14);
   // A multi-word store costs less than separate stores, so the SequentialSaving amount is taken
   // back from the cycles already charged.
   Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_000002, 3, true);
   ctx.R13 = t0_000002 - 12u;
   // sub     SP, SP, #0x24
   ctx.R13 = (uint)ctx.R13 - 36u;
   // mov     r2, #0x11
   ctx.R2 = 17u;
   // mov     r3, r0
   ctx.R3 = ctx.R0;
   // lsl     r2, r2, #0x4
   ctx.R2 = ctx.R2 << 4;
   // mov     r5, r1
   ctx.R5 = ctx.R1;
   // ldr     r1, [r2, r3]
   ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
   // cmp     r1, #0x0
   uint dst_0bf296 = ctx.R1;
   // Comparing with zero always sets C and always clears V, so only Z drives the beq. Z is set
   // when the word at R0 + 0x110 (17 << 4 = 272) is zero.
   uint lhs_0bf296 = 0;
   uint sub_0bf296 = dst_0bf296 - lhs_0bf296;
   ctx.N = (int)sub_0bf296 < 0;
   ctx.Z = sub_0bf296 == 0u;
   ctx.C = dst_0bf296 >= lhs_0bf296;
   ctx.V = (((dst_0bf296 ^ lhs_0bf296) & (dst_0bf296 ^ sub_0bf296)) >> 31) != 0;
   // beq     0x020bf2ac
   if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337452u, true);
    // A zero word at +0x110 skips all three helper calls and goes straight to the epilogue,
    // leaving the 36-byte buffer untouched.
    goto L_020BF2AC;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34337408u, 6, true);
   // add     r2, r2, #0xc
   ctx.R2 = (uint)ctx.R2 + 12u;
   // mov     r4, SP
   ctx.R4 = ctx.R13;
   // ldr     r2, [r3, r2]
   ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
   // adds    r0, r4, #0x0
   uint lhs_0bf2ae = ctx.R4;
   // Adding zero copies the buffer pointer (SP) into R0. C and V always come out clear, and Z is
   // set only for a zero pointer.
   uint rhs_0bf2ae = 0;
   uint sum_0bf2ae = lhs_0bf2ae + rhs_0bf2ae;
   ctx.N = (int)sum_0bf2ae < 0;
   ctx.Z = sum_0bf2ae == 0u;
   ctx.C = sum_0bf2ae < lhs_0bf2ae;
   ctx.V = (((lhs_0bf2ae ^ sum_0bf2ae) & (rhs_0bf2ae ^ sum_0bf2ae)) >> 31) != 0;
   ctx.R0 = (uint)sum_0bf2ae;
   Scheduler.Cycles += 2;
   // bl      0x01ff8134 @ 0x01ff8134
   ctx.R14 = 34337435u;
   Recomp.PushActiveCall(34337434u);
   // Arguments: R0 is the 36-byte stack buffer, R1 is the word at +0x110 and R2 is the word at
   // +0x11C of the object kept in R3.
   Funcs.FUN_01FF8134(ctx);
   Recomp.PopActiveCall();
   // If an unwind is under way and cannot resume at this call's return address, the method returns
   // at once and skips its own epilogue.
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337434u)) {
    return;
   }
   // Re-entry point for a resume after the first call. Cycle charges restart here, so a resumed
   // run still pays for the rest of the block.
   L_020BF298:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337408u, 3, true) + CPUTiming.FetchCycles(34337440u, 1, true);
   // mov     r0, r4
   ctx.R0 = ctx.R4;
   // adds    r1, r4, #0x0
   uint lhs_0bf2ca = ctx.R4;
   uint rhs_0bf2ca = 0;
   uint sum_0bf2ca = lhs_0bf2ca + rhs_0bf2ca;
   ctx.N = (int)sum_0bf2ca < 0;
   ctx.Z = sum_0bf2ca == 0u;
   ctx.C = sum_0bf2ca < lhs_0bf2ca;
   ctx.V = (((lhs_0bf2ca ^ sum_0bf2ca) & (rhs_0bf2ca ^ sum_0bf2ca)) >> 31) != 0;
   ctx.R1 = (uint)sum_0bf2ca;
   Scheduler.Cycles += 2;
   // bl      0x01ff8168 @ 0x01ff8168
   ctx.R14 = 34337443u;
   Recomp.PushActiveCall(34337442u);
   // R0 and R1 both point at the same 36-byte stack buffer held in R4.
   Funcs.FUN_01FF8168(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337442u)) {
    return;
   }
   L_020BF2A2:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337440u, 5, true);
   // mov     r0, r5
   ctx.R0 = ctx.R5;
   // mov     r1, r4
   ctx.R1 = ctx.R4;
   // adds    r2, r5, #0x0
   uint lhs_0bf2f2 = ctx.R5;
   uint rhs_0bf2f2 = 0;
   uint sum_0bf2f2 = lhs_0bf2f2 + rhs_0bf2f2;
   ctx.N = (int)sum_0bf2f2 < 0;
   ctx.Z = sum_0bf2f2 == 0u;
   ctx.C = sum_0bf2f2 < lhs_0bf2f2;
   ctx.V = (((lhs_0bf2f2 ^ sum_0bf2f2) & (rhs_0bf2f2 ^ sum_0bf2f2)) >> 31) != 0;
   ctx.R2 = (uint)sum_0bf2f2;
   Scheduler.Cycles += 2;
   // bl      0x01ff85e0 @ 0x01ff85e0
   ctx.R14 = 34337453u;
   Recomp.PushActiveCall(34337452u);
   // R0 and R2 are both the second argument kept in R5 since entry, and R1 is the stack buffer.
   Funcs.FUN_01FF85E0(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337452u)) {
    return;
   }
   L_020BF2AC:
   uint new_pc_020bf2b0;
   // The loop only runs again when the popped PC equals L_020BF2AC (0x020BF2AC). In that case the
   // epilogue repeats in place.
   while (true) {
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34337440u, 2, true);
    // add     SP, SP, #0x24
    ctx.R13 = (uint)ctx.R13 + 36u;
    uint base_020bf2b0 = ctx.R13;
    uint addr_020bf2b0 = base_020bf2b0;
    // ldmia   SP!, {r4, r5, pc}
    ctx.R4 = Memory.Read32(addr_020bf2b0 + 0u);
    ctx.R5 = Memory.Read32(addr_020bf2b0 + 4u);
    new_pc_020bf2b0 = Memory.Read32(addr_020bf2b0 + 8u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020bf2b0, 3, false);
    ctx.R13 = base_020bf2b0 + 12;
    Scheduler.Cycles += CPUTiming.JumpCycles(new_pc_020bf2b0, (new_pc_020bf2b0 & 0x1u) != 0u);
    // Popping the same address as R14 on entry is the normal exit. Any other target is checked
    // against this routine's own span first.
    if ((new_pc_020bf2b0 & ~(uint)1) != base_20bf280) {
     if ((new_pc_020bf2b0 & ~(uint)1) == 34337452u) {
       continue;
     }
     // Addresses inside this routine other than L_020BF2AC have no label to land on, so they raise
     // a JumpError.
     if (((new_pc_020bf2b0 & ~(uint)1) >= 34337406u && (new_pc_020bf2b0 & ~(uint)1) < 34337456u)) {
      throw Recomp.JumpError("FUN_020BF27C", 34337454u, new_pc_020bf2b0);
     }
     // Targets outside the routine go through IndirectJump, followed by TailJump with the R14
     // saved here and the entry return address.
     uint save_14 = ctx.R14;
     Recomp.IndirectJump(ctx, new_pc_020bf2b0);
     Recomp.TailJump(ctx, save_14, base_20bf280);
    }
    break;
   }
   // Bit 5 of CPSR is the Thumb state bit. It is replaced by bit 0 of the return address as the
   // return address stands at this point.
   ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20) | ((new_pc_020bf2b0 & 0x1u) << 5), 0xFF);
   return;
  }

  // FUN_020bf2b0 @ 0x020bf2b0 (size=0x0aa) with 16 entries.
  public static void FUN_020BF2B0(RecompContext ctx) {
   // 34337456 is 0x020BF2B0. Of the fifteen resume keys, six are return addresses of calls. The
   // other nine are internal labels, which the epilogue dispatch can also reach.
   Recomp.NoteEntry(34337456u);
   // The entry return address with bit 0 cleared. The epilogue dispatch compares popped PCs
   // against it.
   uint base_20bf4b0 = (ctx.R14 & ~(uint)1);
   if (Recomp.HasPendingResume) {
   if (Recomp.TakePendingResume(34337480u)) goto L_020BF2C8;
   if (Recomp.TakePendingResume(34337502u)) goto L_020BF2DE;
   if (Recomp.TakePendingResume(34337508u)) goto L_020BF2E4;
   if (Recomp.TakePendingResume(34337514u)) goto L_020BF2EA;
   if (Recomp.TakePendingResume(34337526u)) goto L_020BF2F6;
   if (Recomp.TakePendingResume(34337532u)) goto L_020BF2FC;
   if (Recomp.TakePendingResume(34337546u)) goto L_020BF30A;
   if (Recomp.TakePendingResume(34337548u)) goto L_020BF30C;
   if (Recomp.TakePendingResume(34337558u)) goto L_020BF316;
   if (Recomp.TakePendingResume(34337560u)) goto L_020BF318;
   if (Recomp.TakePendingResume(34337568u)) goto L_020BF320;
   if (Recomp.TakePendingResume(34337574u)) goto L_020BF326;
   if (Recomp.TakePendingResume(34337588u)) goto L_020BF334;
   if (Recomp.TakePendingResume(34337590u)) goto L_020BF336;
   if (Recomp.TakePendingResume(34337600u)) goto L_020BF340;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34337440u, 8, true) + CPUTiming.FetchCycles(34337472u, 4, true);
   Recomp.NoteBlock(ctx, 34337456u);
   if (Scheduler.Cycles >= Scheduler.NextEvent) {
    Recomp.HandleEvents(ctx, 34337456u);
   }
   // stmdb/sw: SP=SP+-20
   uint t0_000003 = ctx.R13;
   uint t1_000003 = t0_000003 - 20u;
   Memory.Write32(t1_000003 + 0u, ctx.R4);
   Memory.Write32(t1_000003 + 4u, ctx.R5);
   Memory.Write32(t1_000003 + 8u, ctx.R6);
   Memory.Write32(t1_000003 + 12u, ctx.R7);
   // Pushes R4 to R7 and LR (20 bytes). With the 28-byte frame below, [SP] is a pointer slot,
   // SP+4..SP+15 is the first block and SP+16..SP+27 is its copy.
   Memory.Write32(t1_000003 + 16u, ctx.R14);
   Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_000003, 5, true);
   ctx.R13 = t0_000003 - 20u;
   // sub     SP, SP, #0x1c
   ctx.R13 = (uint)ctx.R13 - 28u;
   // mov     r5, r0
   ctx.R5 = ctx.R0;
   // mov     r6, r2
   ctx.R6 = ctx.R2;
   // mov     r2, r5
   ctx.R2 = ctx.R5;
   // add     r4, SP, #0x4
   ctx.R4 = ctx.R13 + 4;
   // add     r2, r2, #0x44
   ctx.R2 = (uint)ctx.R2 + 68u;
   // mov     r0, r4
   ctx.R0 = ctx.R4;
   // add     r2, r2, #0x30
   ctx.R2 = (uint)ctx.R2 + 48u;
   // adds    r7, r1, #0x0
   uint lhs_0bf32c = ctx.R1;
   // Adding zero saves the second argument in R7 and sets flags from it, with C and V always
   // clear. At this point R0 = R4 = SP+4 and R2 = R5 + 0x44 + 0x30 = R5 + 0x74 (116).
   uint rhs_0bf32c = 0;
   uint sum_0bf32c = lhs_0bf32c + rhs_0bf32c;
   ctx.N = (int)sum_0bf32c < 0;
   ctx.Z = sum_0bf32c == 0u;
   ctx.C = sum_0bf32c < lhs_0bf32c;
   ctx.V = (((lhs_0bf32c ^ sum_0bf32c) & (rhs_0bf32c ^ sum_0bf32c)) >> 31) != 0;
   ctx.R7 = (uint)sum_0bf32c;
   // Charges the branch to the callee at 0x02029120 (33722656) before the call is made.
   Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
   // bl      0x02029120 @ 0x02029120
   ctx.R14 = 34337481u;
   Recomp.PushActiveCall(34337480u);
   // Arguments: R0 is SP+4, whose 12 bytes are copied after the call; R1 is the caller's second
   // argument; R2 is object + 0x74.
   Funcs.FUN_02029120(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337480u)) {
    return;
   }
   L_020BF2C8:
   Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34337472u, 11, true);
   // add     r2, SP, #0x10
   ctx.R2 = ctx.R13 + 16;
   // Copies SP+4..SP+15 to SP+16..SP+27, two words with ldmia/stmia and the third word singly.
   // SP+16 itself is stored at [SP] so it can be reloaded after later calls.
   uint base_020bf2d2 = ctx.R4;
   uint addr_020bf2d2 = base_020bf2d2;
   // ldmia   r4!, {r0, r1}
   ctx.R0 = Memory.Read32(addr_020bf2d2 + 0u);
   ctx.R1 = Memory.Read32(addr_020bf2d2 + 4u);
   Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020bf2d2, 2, false);
   ctx.R4 = base_020bf2d2 + 8;
   // str     r2, [SP]
   Memory.Write32(ctx.R13, ctx.R2);
   uint base_020bf2dc = ctx.R2;
   uint addr_020bf2dc = base_020bf2dc;
   // stmia   r2!, {r0, r1}
   Memory.Write32(addr_020bf2dc + 0u, ctx.R0);
   Memory.Write32(addr_020bf2dc + 4u, ctx.R1);
   Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020bf2dc, 2, true);
   // After the post-increment R2 is SP+24. The third word lands there, and R2 still holds SP+24 as
   // an argument to the next call.
   ctx.R2 = base_020bf2dc + 8;
   // ldr     r0, [r4]
   ctx.R0 = Loads.Word(ctx.R4);
   // mov     r1, r7
   ctx.R1 = ctx.R7;
   // str     r0, [r2]
   Memory.Write32(ctx.R2, ctx.R0);
   // mov     r0, r5
   ctx.R0 = ctx.R5;
   // add     r0, r0, #0xe8
   uint lhs_0bf2de = ctx.R0;
   // R0 becomes object + 0xE8 (232). Together with R1 restored from R7 and R2 = SP+24, these are
   // the arguments to FUN_02029164.
   uint rhs_0bf2de = 232;
   uint sum_0bf2de = lhs_0bf2de + rhs_0bf2de;
   ctx.N = (int)sum_0bf2de < 0;
   ctx.Z = sum_0bf2de == 0u;
   ctx.C = sum_0bf2de < lhs_0bf2de;
   ctx.V = (((lhs_0bf2de ^ sum_0bf2de) & (rhs_0bf2de ^ sum_0bf2de)) >> 31) != 0;
   ctx.R0 = (uint)sum_0bf2de;
   Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
   // bl      0x02029164 @ 0x02029164
   ctx.R14 = 34337503u;
   Recomp.PushActiveCall(34337502u);
   Funcs.FUN_02029164(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337502u)) {
    return;
   }
   L_020BF2DE:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337472u, 1, true) + CPUTiming.FetchCycles(34337504u, 2, true);
   // movs    r0, #0x0
   uint value_0bf2de = 0;
   // movs only updates N and Z here. R0 = 0 is the argument passed to FUN_020281F0.
   ctx.N = (int)value_0bf2de < 0;
   ctx.Z = value_0bf2de == 0u;
   ctx.R0 = value_0bf2de;
   Scheduler.Cycles += CPUTiming.JumpCycles(33718768, false);
   // bl      0x020281f0 @ 0x020281f0
   ctx.R14 = 34337509u;
   Recomp.PushActiveCall(34337508u);
   Funcs.FUN_020281F0(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337508u)) {
    return;
   }
   L_020BF2E4:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 3, true);
   // ldr     r1, [SP]
   ctx.R1 = Loads.Word(ctx.R13);
   // R0 still holds FUN_020281F0's result, so FUN_020BF27C works on that object. R1 is SP+16, the
   // copied block reloaded from [SP].
   Scheduler.Cycles += CPUTiming.JumpCycles(34337404u, true);
   // bl      0x020bf27c @ 0x020bf27c
   ctx.R14 = 34337515u;
   Recomp.PushActiveCall(34337514u);
   Funcs.FUN_020BF27C(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337514u)) {
    return;
   }
   L_020BF2EA:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 2, true);
   // cmp     r6, #0x0
   uint dst_0bf2ea = ctx.R6;
   // Only Z is needed for the beq, so only Z is computed. A zero third argument (R6) takes the
   // L_020BF318 path.
   ctx.Z = dst_0bf2ea == 0u;
   // beq     0x020bf318 @ 0x020bf318
   if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337560, true);
    goto L_020BF318;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 3, true);
   // ldr     r4, [SP, #0x10]
   ctx.R4 = Loads.Word(ctx.R13 + 16);
   // cmp     r4, #0x0
   uint dst_0bf2f2 = ctx.R4;
   // R4 is the signed word at SP+16. When it is negative, the next block negates it to get its
   // magnitude.
   uint lhs_0bf2f2 = 0;
   uint sub_0bf2f2 = dst_0bf2f2 - lhs_0bf2f2;
   ctx.N = (int)sub_0bf2f2 < 0;
   ctx.Z = sub_0bf2f2 == 0u;
   ctx.C = dst_0bf2f2 >= lhs_0bf2f2;
   ctx.V = (((dst_0bf2f2 ^ lhs_0bf2f2) & (dst_0bf2f2 ^ sub_0bf2f2)) >> 31) != 0;
   // bge     0x020bf2f6 @ 0x020bf2f6
   if (ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337526, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 1, true);
    // neg     r4, r4
    uint value_0bf2f6 = ctx.R4;
    uint dst_0bf2f8 = 0;
    // 0 - R4 in unsigned arithmetic, for example -5 becomes 5. For 0x80000000 the result is again
    // 0x80000000, so R4 stays negative.
    uint ret_0bf2f8 = dst_0bf2f8 - value_0bf2f6;
    ctx.N = (int)ret_0bf2f8 < 0;
    ctx.Z = ret_0bf2f8 == 0u;
    ctx.C = dst_0bf2f8 >= value_0bf2f6;
    ctx.V = (((dst_0bf2f8 ^ value_0bf2f6) & (dst_0bf2f8 ^ ret_0bf2f8)) >> 31) != 0;
    ctx.R4 = ret_0bf2f8;
   }
   L_020BF2F6:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 3, true);
   // add     r0, SP, #0x18
   ctx.R0 = (uint)ctx.R13 + 24u;
   // FUN_02027388 gets R0 = SP+24. Its return value in R0 is then compared with the magnitude in
   // R4.
   Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
   // bl      0x02027388 @ 0x02027388
   ctx.R14 = 34337533u;
   Recomp.PushActiveCall(34337532u);
   Funcs.FUN_02027388(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337532u)) {
    return;
   }
   L_020BF2FC:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337504u, 2, true);
   // cmp     r4, r0
   uint dst_0bf2fc = ctx.R4;
   uint rhs_0bf2fc = ctx.R0;
   uint sub_0bf2fc = dst_0bf2fc - rhs_0bf2fc;
   ctx.N = (int)sub_0bf2fc < 0;
   ctx.Z = sub_0bf2fc == 0u;
   ctx.V = (((dst_0bf2fc ^ rhs_0bf2fc) & (dst_0bf2fc ^ sub_0bf2fc)) >> 31) != 0;
   // beq     0x020bf30c @ 0x020bf30c
   if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337548, true);
    goto L_020BF30C;
   }
   // blt     0x020bf30c @ 0x020bf30c
   if (ctx.N != ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337548, true);
    goto L_020BF30C;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 4, true);
   // ldr     r0, [SP, #0x10]
   ctx.R0 = Loads.Word(ctx.R13 + 16);
   // mov     r1, #0x3
   ctx.R1 = 3;
   // cmp     r0, #0x0
   uint dst_0bf30a = ctx.R0;
   // R1 defaults to 3 and becomes 1 unless the word at SP+16 is greater than zero, so a positive
   // word gives 3 and zero or negative gives 1.
   uint lhs_0bf30a = 0;
   uint sub_0bf30a = dst_0bf30a - lhs_0bf30a;
   ctx.N = (int)sub_0bf30a < 0;
   ctx.Z = sub_0bf30a == 0u;
   ctx.V = (((dst_0bf30a ^ lhs_0bf30a) & (dst_0bf30a ^ sub_0bf30a)) >> 31) != 0;
   // bgt     0x020bf30a @ 0x020bf30a
   if (!ctx.Z && ctx.N == ctx.V) {
    // Both outcomes of this bgt reach L_020BF30A. They differ only in the cycles charged.
    Scheduler.Cycles += CPUTiming.JumpCycles(34337546, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 1, true);
    // mov     r1, #0x1
    ctx.R1 = 1;
   }
   L_020BF30A:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 1, true);
   // Branches to the shared tail at L_020BF340, which stores the code in R1.
   Scheduler.Cycles += CPUTiming.JumpCycles(34337600, true);
   goto L_020BF340;
   L_020BF30C:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 4, true);
   // ldr     r0, [SP, #0x18]
   ctx.R0 = Loads.Word(ctx.R13 + 24);
   // mov     r1, #0x0
   ctx.R1 = 0;
   // cmp     r0, #0x0
   uint dst_0bf316 = ctx.R0;
   // R1 stays 0 when the word at SP+24 is greater than zero, otherwise it becomes 2.
   uint lhs_0bf316 = 0;
   uint sub_0bf316 = dst_0bf316 - lhs_0bf316;
   ctx.N = (int)sub_0bf316 < 0;
   ctx.Z = sub_0bf316 == 0u;
   ctx.V = (((dst_0bf316 ^ lhs_0bf316) & (dst_0bf316 ^ sub_0bf316)) >> 31) != 0;
   // bgt     0x020bf316 @ 0x020bf316
   if (!ctx.Z && ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337558, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 1, true);
    // mov     r1, #0x2
    ctx.R1 = 2;
   }
   L_020BF316:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 1, true);
   Scheduler.Cycles += CPUTiming.JumpCycles(34337600, true);
   goto L_020BF340;
   // Path taken when R6 is zero. It computes the same magnitude and makes the same FUN_02027388
   // call, but the comparison direction is reversed.
   L_020BF318:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 3, true);
   // ldr     r4, [SP, #0x10]
   ctx.R4 = Loads.Word(ctx.R13 + 16);
   // cmp     r4, #0x0
   uint dst_0bf31e = ctx.R4;
   uint lhs_0bf31e = 0;
   uint sub_0bf31e = dst_0bf31e - lhs_0bf31e;
   ctx.N = (int)sub_0bf31e < 0;
   ctx.Z = sub_0bf31e == 0u;
   ctx.C = dst_0bf31e >= lhs_0bf31e;
   ctx.V = (((dst_0bf31e ^ lhs_0bf31e) & (dst_0bf31e ^ sub_0bf31e)) >> 31) != 0;
   // bge     0x020bf320 @ 0x020bf320
   if (ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337568, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337536u, 1, true);
    // neg     r4, r4
    uint value_0bf320 = ctx.R4;
    uint dst_0bf322 = 0;
    uint ret_0bf322 = dst_0bf322 - value_0bf320;
    ctx.N = (int)ret_0bf322 < 0;
    ctx.Z = ret_0bf322 == 0u;
    ctx.C = dst_0bf322 >= value_0bf320;
    ctx.V = (((dst_0bf322 ^ value_0bf320) & (dst_0bf322 ^ ret_0bf322)) >> 31) != 0;
    ctx.R4 = ret_0bf322;
   }
   L_020BF320:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 3, true);
   // add     r0, SP, #0x18
   ctx.R0 = (uint)ctx.R13 + 24u;
   Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
   // bl      0x02027388 @ 0x02027388
   ctx.R14 = 34337575u;
   Recomp.PushActiveCall(34337574u);
   Funcs.FUN_02027388(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34337574u)) {
    return;
   }
   L_020BF326:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 2, true);
   // cmp     r4, r0
   uint dst_0bf326 = ctx.R4;
   uint rhs_0bf326 = ctx.R0;
   uint sub_0bf326 = dst_0bf326 - rhs_0bf326;
   ctx.N = (int)sub_0bf326 < 0;
   ctx.V = (((dst_0bf326 ^ rhs_0bf326) & (dst_0bf326 ^ sub_0bf326)) >> 31) != 0;
   // bge     0x020bf336 @ 0x020bf336
   if (ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337590, true);
    goto L_020BF336;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 4, true);
   // ldr     r0, [SP, #0x10]
   ctx.R0 = Loads.Word(ctx.R13 + 16);
   // mov     r1, #0x3
   ctx.R1 = 3;
   // cmp     r0, #0x0
   uint dst_0bf32a = ctx.R0;
   uint lhs_0bf32a = 0;
   uint sub_0bf32a = dst_0bf32a - lhs_0bf32a;
   ctx.N = (int)sub_0bf32a < 0;
   ctx.Z = sub_0bf32a == 0u;
   ctx.V = (((dst_0bf32a ^ lhs_0bf32a) & (dst_0bf32a ^ sub_0bf32a)) >> 31) != 0;
   // bgt     0x020bf334 @ 0x020bf334
   if (!ctx.Z && ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337588, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 1, true);
    // mov     r1, #0x1
    ctx.R1 = 1;
   }
   L_020BF334:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 1, true);
   Scheduler.Cycles += CPUTiming.JumpCycles(34337600, true);
   goto L_020BF340;
   L_020BF336:
   Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 4, true);
   // ldr     r0, [SP, #0x18]
   ctx.R0 = Loads.Word(ctx.R13 + 24);
   // mov     r1, #0x0
   ctx.R1 = 0;
   // cmp     r0, #0x0
   uint dst_0bf33e = ctx.R0;
   uint lhs_0bf33e = 0;
   uint sub_0bf33e = dst_0bf33e - lhs_0bf33e;
   ctx.N = (int)sub_0bf33e < 0;
   ctx.Z = sub_0bf33e == 0u;
   ctx.V = (((dst_0bf33e ^ lhs_0bf33e) & (dst_0bf33e ^ sub_0bf33e)) >> 31) != 0;
   // bgt     0x020bf340 @ 0x020bf340
   if (!ctx.Z && ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34337600, true);
   }
   else {
    Scheduler.Cycles += CPUTiming.FetchCycles(34337568u, 1, true);
    // mov     r1, #0x2
    ctx.R1 = 2;
   }
   L_020BF340:
   uint new_pc_020bf364;
   while (true) {
    // The loop runs again only when the popped PC equals this label, 0x020BF340 (34337600), which
    // re-runs the store and the epilogue.
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34337600u, 13, true);
    // mov     r0, r5
    ctx.R0 = ctx.R5;
    // add     r0, #0xf8
    uint lhs_0bf340 = ctx.R0;
    uint rhs_0bf340 = 248;
    uint sum_0bf340 = lhs_0bf340 + rhs_0bf340;
    // Only V is recomputed for this add. R0 becomes object + 0xF8 (248), where the code 0 to 3 in
    // R1 is stored.
    ctx.V = (((lhs_0bf340 ^ sum_0bf340) & (rhs_0bf340 ^ sum_0bf340)) >> 31) != 0;
    ctx.R0 = sum_0bf340;
    // str     r1, [r0]
    Memory.Write32(ctx.R0, ctx.R1);
    // mov     r1, #0x1
    ctx.R1 = 1;
    // lsl     r1, r1, #0x8
    uint shift_0bf34a = (uint)ctx.R1 << 8;
    // 1 << 8 gives 256 (0x100). The carry is bit 24 of the source, which is clear for 1.
    ctx.C = (ctx.R1 & 0x1000000u) != 0u;
    ctx.R1 = shift_0bf34a;
    // ldr     r2, [r5, r1]
    ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
    // mov     r0, #0x10
    ctx.R0 = 16;
    // orr     r2, r2, r0
    ctx.R2 = (uint)ctx.R2 | ctx.R0;
    // mov     r0, #0x20
    ctx.R0 = 32;
    // bic     r2, r2, r0
    uint value_0bf360 = ctx.R2;
    uint mask_0bf360 = ctx.R0;
    // Sets bit 4 and clears bit 5 of the word at object + 0x100. For example, 0x25 | 0x10 = 0x35,
    // then 0x35 & ~0x20 = 0x15.
    uint ret_0bf360 = value_0bf360 & ~mask_0bf360;
    ctx.N = (int)ret_0bf360 < 0;
    ctx.Z = ret_0bf360 == 0u;
    ctx.R2 = ret_0bf360;
    // str     r2, [r5, r1]
    Memory.Write32(ctx.R5 + ctx.R1, ctx.R2);
    // add     SP, SP, #0x1c
    ctx.R13 = (uint)ctx.R13 + 28u;
    uint base_020bf364 = ctx.R13;
    uint addr_020bf364 = base_020bf364;
    // ldmia   SP!, {r4, r5, r6, r7, pc}
    ctx.R4 = Memory.Read32(addr_020bf364 + 0u);
    ctx.R5 = Memory.Read32(addr_020bf364 + 4u);
    ctx.R6 = Memory.Read32(addr_020bf364 + 8u);
    ctx.R7 = Memory.Read32(addr_020bf364 + 12u);
    new_pc_020bf364 = Memory.Read32(addr_020bf364 + 16u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020bf364, 5, false);
    ctx.R13 = base_020bf364 + 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(new_pc_020bf364, (new_pc_020bf364 & 0x1u) != 0u);
    uint target_020bf364 = new_pc_020bf364 & ~(uint)1;
    // The normal exit is when the popped PC equals the entry return address. Known internal labels
    // resume at that label, other addresses in the routine's span throw, and outside targets go
    // through IndirectJump and TailJump.
    if (target_020bf364 != base_20bf4b0) {
     if (target_020bf364 == 34337600u) {
       continue;
     }
     if (target_020bf364 == 34337526u) goto L_020BF2F6;
     if (target_020bf364 == 34337546u) goto L_020BF30A;
     if (target_020bf364 == 34337548u) goto L_020BF30C;
     if (target_020bf364 == 34337558u) goto L_020BF316;
     if (target_020bf364 == 34337560u) goto L_020BF318;
     if (target_020bf364 == 34337568u) goto L_020BF320;
     if (target_020bf364 == 34337588u) goto L_020BF334;
     if (target_020bf364 == 34337590u) goto L_020BF336;
     if ((target_020bf364 >= 34337458u && target_020bf364 < 34337626u)) {
      throw Recomp.JumpError("FUN_020BF2B0", 34337624u, new_pc_020bf364);
     }
     uint save_14 = ctx.R14;
     Recomp.IndirectJump(ctx, new_pc_020bf364);
     Recomp.TailJump(ctx, save_14, base_20bf4b0);
    }
    break;
   }
   // The CPSR Thumb bit follows bit 0 of the popped return address, as at the end of FUN_020BF27C.
   ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20) | ((new_pc_020bf364 & 0x1u) << 5), 0xFF);
   return;
  }
 }
}
