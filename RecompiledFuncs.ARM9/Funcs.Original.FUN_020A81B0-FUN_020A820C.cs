/*
 * Two Thumb routines run against a RecompContext: each block carries out the instruction in its
 * block comment on ctx registers and flags, reads and writes emulated memory, and adds cycle costs
 * to NTRModern.ARM9.Scheduler.Cycles. FUN_020A81B0 takes an object in r0 and writes a constant to
 * its first word. It then walks an array of 20-byte entries, calling FUN_020A414C twice per entry,
 * passes the array to FUN_020A8C00, calls FUN_020A8E5C and returns the object in r0. FUN_020A820C
 * calls an optional function pointer, then a function reached through the object's first word,
 * then FUN_020A8C00. Both share one resume scheme: each call is tagged with its own address, and
 * on entry a pending resume matching one of those addresses jumps straight to the label after that
 * call.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object pointer in r0 and the return address in r14. On a normal return r0
        /// holds the same pointer, and r3–r7 and sp are back at their entry values.
        /// </summary>
        public static void FUN_020A81B0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a81b0); // FUN_020a81b0
   // The caller's return address with the Thumb bit cleared, captured before any bl overwrites
   // r14. The final pop compares its loaded target with this value to tell a plain return from any
   // other jump.
   uint retpc = ctx.R14 & ~1u;
   // Each TakePendingResume address is the address one of the calls below passes to
   // PushActiveCall. The first match gives the index of the label placed right after that call.
   // -1, meaning no pending resume or no match, runs the routine from the top.
   int resIdx = LibRecomp.ARM9.Recomp.HasPendingResume ? (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81beu) ? 0 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81d2u) ? 1 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81d6u) ? 2 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81e6u) ? 3 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81ecu) ? 4 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81eeu) ? 5 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a81feu) ? 6 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a8204u) ? 7 : -1) : -1;
   switch (resIdx)
   {
      case 0: goto L_0;
      case 1: goto L_1;
      case 2: goto L_2;
      case 3: goto L_3;
      case 4: goto L_4;
      case 5: goto L_5;
      case 6: goto L_6;
      case 7: goto L_7;
      default: break;
   }
   // Charges the block's fetch cost. Once Cycles reaches NextEvent, HandleEvents runs before any
   // instruction of the block touches registers or memory; 34242992 is 0x020A81B0, the entry
   // address.
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242976u, 7, true);
   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34242992u);
   if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34242992u);

    /* push r3-r7,r14 */
   {
      unsafe
      {
         uint __oldR13;
         __oldR13 = ctx.R13;
         // Stores six words below the old sp, with the lowest register at the lowest address: r3
         // at sp-24 up to r14 at sp-4. This is the layout the final pop reads back from the new
         // sp.
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24, ctx.R3);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24 + 4, ctx.R4);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24 + 8, ctx.R5);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24 + 12, ctx.R6);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24 + 16, ctx.R7);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 24 + 20, ctx.R14);
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__oldR13 - 24, 6, true);
         // sp moves only after all six stores, so every address is computed from the unchanged old
         // value.
         ctx.R13 = __oldR13 - 24;
      }
   }

   /* ldr r1,=0x0210a0dc */
      {
         unsafe
         {
   // The literal is charged as a word read from 0x020a8208 but loaded here as a constant, so no
   // emulated memory read happens.
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a8208u);
   ctx.R1 = 0x0210a0dcu;
   }
   }

   /* adds r5,r0,#0 */
    {
      unsafe
      {
         // r5 keeps the object pointer for the whole routine, because r0 is reused as the first
         // argument of every call.
         uint __op1 = ctx.R0;
         uint __op2 = 0u;
         uint __result = __op1 + __op2;
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R5 = __result;
      }
   }

   /* str r1,[r5] */
      {
         unsafe
         {
   // The object's first word receives the constant loaded into r1.
   NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
   }
   }

   /* movs r1,#0 */
      {
         unsafe
         {
         uint __op2 = 0u;
         ctx.N = (System.Int32)__op2 < 0;
         ctx.Z = __op2 == 0;
         ctx.R1 = __op2;
      }
   }

   /* bl */
   {
      unsafe
      {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246344u, true);
      // r14 is set to the address after the bl with bit 0 set, marking a Thumb return.
      // FUN_020A8EC8 then runs with r0 the object and r1 zero.
      ctx.R14 = 0x020a81bfu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a81beu);
      Funcs.FUN_020A8EC8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      // If the callee is unwinding, TryResumeAt decides whether execution continues at this call's
      // label. On false the method returns at once, skipping the rest of the routine including the
      // pop.
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a81beu)) return;
      }
   }
   }
      // Resume index 0 lands here, just after the first call.
      L_0: ;

   /* mov r0,#2; ldr r1,[r5,#4]; lsl r0,r0,#30; tst r0,r1 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34242976u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81c0u, 4, true);
    {
      unsafe
      {
         // 2 << 30 is 0x80000000, so the test looks only at bit 31 of the word at r5+4.
         ctx.R0 = 2u;
         ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
         ctx.R0 = ctx.R0 << 30;
         uint __result = ctx.R0 & ctx.R1;
         ctx.Z = __result == 0;
      }
   }

   /* bne */
   if (!ctx.Z)
   {
      // Bit 31 set skips the FUN_020ABB38 call and goes straight to the loop setup at L_1.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a81d2u, true);
      goto L_1;
   }

   /* ldr r0,[r5,#0x14]; mov r1,r5; adds r0,r0,#0x44 */
   {
      unsafe
      {
         // With bit 31 clear, FUN_020ABB38 gets r0 = the word at r5+0x14 plus 0x44 and r1 = the
         // object; a word of 0x02100000, for example, gives r0 = 0x02100044.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81c0u, 5, true);
         // LDR r0,[r5,#0x14]      ; #0x14
         uint __base = ctx.R5;
         uint __offset = 20u;
         uint __address = __base + __offset;
         ctx.R0 = LibRecomp.ARM9.Loads.Word(__address);
         // mov r1,r5
         ctx.R1 = ctx.R5;
         // ADD r0,r0,#0x44        ; #0x44
         {
            uint __op1 = ctx.R0;
            uint __op2 = 68u;
            uint __result = __op1 + __op2;
            ctx.N = (System.Int32)__result < 0;
            ctx.Z = (__result == 0);
            ctx.C = __result < __op1;
            ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
            ctx.R0 = __result;
         }
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020abb38u, true);

   /* bl */
   {
      unsafe
      {
      ctx.R14 = 0x020a81d3u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a81d2u);
      Funcs.FUN_020ABB38(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a81d2u)) return;
      }
   }
   }
      // r4 is the loop index. Jumping to L_5 tests it against the count before the first pass, so
      // a count of zero or less runs no pass.
      L_1: ;

   /* mov r4,#0 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81c0u, 2, true);
      {
         unsafe
         {
         ctx.R4 = 0u;
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a81eeu, true);
   goto L_5;
      // Loop body entry. It starts a new block, so fetch cost and pending events are handled here
      // on every pass.
      L_2: ;
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81c0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 3, true);
   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a81d6);
   if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a81d6);

    /* ldr r6,[r5,#0x20] */
      {
         unsafe
         {
         // r6 = array base read from r5+0x20, and r7 below becomes r4 * 20, the byte offset of
         // entry r4. For r4 = 2, r7 = 40 and the first call gets base+48.
         uint __base = ctx.R5;
         uint __offset = 32u;
         uint __address = __base + __offset;
         ctx.R6 = LibRecomp.ARM9.Loads.Word(__address);
      }
   }

   /* mov r0,#0x14 */
      {
         unsafe
         {
         ctx.R0 = 20u;
      }
   }

   /* mov r7,r4 */
      {
         unsafe
         {
         ctx.R7 = ctx.R4;
      }
   }

   /* mul r7,r0,r7 */
      {
         unsafe
         {
         uint __op1 = ctx.R0;
         uint __op2 = ctx.R7;
         uint __result = __op1 * __op2;
         ctx.R7 = __result;
      }
   }

   /* add r0,r6,r7 */
      {
         unsafe
         {
         uint __op1 = ctx.R6;
         uint __op2 = ctx.R7;
         ctx.R0 = __op1 + __op2;
      }
   }

   /* adds r0,r0,#0x8 */
      {
         unsafe
         {
         // ADD r0,r0,#0x8         ; #0x8
         {
            uint __op1 = ctx.R0;
            uint __op2 = 8u;
            uint __result = __op1 + __op2;
            ctx.N = (System.Int32)__result < 0;
            ctx.Z = (__result == 0);
            ctx.C = __result < __op1;
            ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
            ctx.R0 = __result;
         }
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414cu, true);

   /* bl */
   {
      unsafe
      {
      // FUN_020A414C receives the entry's address plus 8 in r0.
      ctx.R14 = 0x020a81e7u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a81e6u);
      Funcs.FUN_020A414C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a81e6u)) return;
      }
   }
   }
      L_3: ;

   /* adds r0,r6,r7 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 3, true);
      {
         unsafe
         {
         // The second call reuses r6 and r7 after the first returns, so that callee must leave
         // both unchanged. Here r0 is the entry's own address, for example base+40 for r4 = 2.
         uint __op1 = ctx.R6;
         uint __op2 = ctx.R7;
         uint __result = __op1 + __op2;
         ctx.N = (System.Int32)__result < 0;
         ctx.Z = (__result == 0);
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R0 = __result;
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414cu, true);

   /* bl */
   {
      unsafe
      {
      ctx.R14 = 0x020a81edu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a81ecu);
      Funcs.FUN_020A414C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a81ecu)) return;
      }
   }
   }
      // Resume index 4 lands after the second call and goes on to advance the index.
      L_4: ;

   /* add r4,r4,#0x1 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 1, true);
      {
         unsafe
         {
         uint __op1 = ctx.R4;
         uint __op2 = 1u;
         ctx.R4 = __op1 + __op2;
      }
   }

      // Loop test. The count is reloaded from r5+0x24 on every pass, so a callee that changes that
      // word changes the bound.
      L_5: ;
   /* ldr r2,[r5,#0x24]; cmp r4,r2 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 3, true);
      {
         unsafe
         {
         uint __base = ctx.R5;
         uint __offset = 36u;
         uint __address = __base + __offset;
         ctx.R2 = LibRecomp.ARM9.Loads.Word(__address);
         // cmp computes r4 - r2 and sets N, C and V. blt branches when N differs from V, a signed
         // less-than: r4 = 3 against a count of 5 loops, while 5 against 5 falls through.
         uint __op1 = ctx.R4;
         uint __op2 = ctx.R2;
         uint __result = __op1 - __op2;
         ctx.N = (System.Int32)__result < 0;
         ctx.C = __op1 >= __op2;
         ctx.V = (((__op1 ^ __op2) & (__op1 ^ __result)) >> 31) != 0;
      }
   }

   /* blt */
   if (ctx.N != ctx.V)
   {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a81d6u, true);
      goto L_2;
   }
   // Past the loop r2 still holds the count. FUN_020A8C00 therefore gets r0 = array base and r1 =
   // count * 20, the array's size in bytes; a count of 3 gives 60.
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 5, true);

    /* mov r1,#0x14 */
      {
         unsafe
         {
         ctx.R1 = 20u;
      }
   }

   /* ldr r0,[r5,#0x20] */
   {
      unsafe
      {
         uint __base = ctx.R5;
         uint __offset = 32u;
         uint __address = __base + __offset;
         ctx.R0 = LibRecomp.ARM9.Loads.Word(__address);
      }
   }

   /* muls r1,r2,r1 */
      {
         unsafe
         {
         // muls sets N and Z from the product, so a zero count yields r1 = 0 with Z set.
         uint __op1 = ctx.R2;
         uint __op2 = ctx.R1;
         uint __result = __op1 * __op2;
         ctx.R1 = __result;
         ctx.N = (System.Int32)__result < 0;
         ctx.Z = __result == 0;
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a8c00u, true);

   /* bl */
   {
      unsafe
      {
      ctx.R14 = 0x020a81ffu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a81feu);
      Funcs.FUN_020A8C00(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a81feu)) return;
      }
   }
   }
      L_6: ;

   /* adds r0,r5,#0 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a81e0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a8200u, 2, true);
      {
         unsafe
         {
         // FUN_020A8E5C is called with the object in r0.
         uint __op1 = ctx.R5;
         uint __op2 = 0u;
         uint __result = __op1 + __op2;
         ctx.N = (System.Int32)__result < 0;
         ctx.Z = (__result == 0);
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R0 = __result;
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a8e5cu, true);

   /* bl */
   {
      unsafe
      {
      ctx.R14 = 0x020a8205u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a8204u);
      Funcs.FUN_020A8E5C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a8204u)) return;
      }
   }
   }
      L_7: ;

   /* adds r0,r5,#0 */
   NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a8200u, 2, true);
      {
         unsafe
         {
         // r0 is set to the object pointer again after FUN_020A8E5C, so the routine returns the
         // pointer it was given whatever that callee left in r0.
         uint __op1 = ctx.R5;
         uint __op2 = 0u;
         uint __result = __op1 + __op2;
         ctx.N = (System.Int32)__result < 0;
         ctx.Z = (__result == 0);
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R0 = __result;
      }
   }

    /* pop r3-r7,pc */
        {
      unsafe
      {
         uint __oldR13;
         __oldR13 = ctx.R13;
         // Reads back the six words the entry push stored. The last word is the return target and
         // goes into no register.
         ctx.R3 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0);
         ctx.R4 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 4);
         ctx.R5 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 8);
         ctx.R6 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 12);
         ctx.R7 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 16);
         uint __Target = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 20);
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__oldR13 + 0, 6, false);
         // sp rises by 24, undoing the push.
         ctx.R13 = __oldR13 + 24;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__Target, (__Target & 1u) != 0u);
         // A target other than the entry return address is handled here. The three listed
         // addresses are labels in this method; any other address inside the routine raises
         // JumpError; anything outside is followed with IndirectJump and then TailJump.
         if((__Target & ~1u) != retpc)
         {
            switch(__Target & ~1u)
            {
               case 0x020a81d2: goto L_1;
               case 0x020a81d6: goto L_2;
               case 0x020a81ee: goto L_5;
               default: break;
            }
            // 0x020a81b2 up to 0x020a820c covers this routine's code after its first instruction.
            // A target there that matched no label has no goto to reach it.
            if((__Target & ~1u) >= 0x020a81b2 && (__Target & ~1u) < 0x020a820c)
            {
               throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A81B0", 0x020a8206u, __Target);
            }
            // r14 is read before IndirectJump, so TailJump gets both it and the entry return
            // address.
            uint __retpc = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __Target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __retpc, retpc);
         }

         // CPSR bit 5 (Thumb) is set from bit 0 of the return address, so the caller resumes in the
         // instruction set its return address encodes.
         ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__Target & 1u) << 5), 0xFF);
      }
   }
      }
      /// <summary>
      /// Takes an object in r0 and calls an optional handler, then a function reached through the
      /// object's first word, then FUN_020A8C00 on the object with 0x5c. It restores r4 and sp to
      /// their entry values before returning.
      /// </summary>
      public static void FUN_020A820C(LibRecomp.RecompContext ctx)
      {
         LibRecomp.ARM9.Recomp.NoteEntry(0x020a820c); // FUN_020a820c
   // Same role as in FUN_020A81B0: the entry return address the final pop compares against.
   uint retpc = ctx.R14 & ~1u;
   // Three resume points, one per call: index 0 after the handler call, 1 after the call through
   // the first word, 2 after FUN_020A8C00.
   int resIdx = LibRecomp.ARM9.Recomp.HasPendingResume ? (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a821cu) ? 0 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a8224u) ? 1 : LibRecomp.ARM9.Recomp.TakePendingResume(0x020a822cu) ? 2 : -1) : -1;
   switch (resIdx)
   {
      case 0: goto L_0;
      case 1: goto L_1;
      case 2: goto L_2;
      default: break;
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34243072u, 5, true);
   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a820c);
   if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a820c);

    /* push r4,r14 */
   {
      unsafe
      {
         uint __oldR13;
         __oldR13 = ctx.R13;
         // Saves r4 and r14 in the eight bytes below sp, with r4 at the lower address.
         NTRModern.ARM9.Memory.Write32(__oldR13 - 8, ctx.R4);
         NTRModern.ARM9.Memory.Write32(__oldR13 - 8 + 4, ctx.R14);
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__oldR13 - 8, 2, true);
         ctx.R13 = __oldR13 - 8;
      }
   }

   /* mov r4,r0 */
      {
         unsafe
         {
         // r4 holds the object across all three calls, since r0 is overwritten as an argument.
         ctx.R4 = ctx.R0;
      }
   }

   /* ldr r2,[r4,#0x50] */
      {
         unsafe
         {
         uint __base = ctx.R4;
         uint __offset = 80u;
         uint __address = __base + __offset;
         // The word at +0x50 is an optional function address. Zero skips the call and goes to L_0.
         ctx.R2 = LibRecomp.ARM9.Loads.Word(__address);
      }
   }

   /* cmp r2,#0 */
      {
         unsafe
         {
         uint __op1 = ctx.R2;
         uint __op2 = 0u;
         uint __result = __op1 - __op2;
         ctx.Z = (__result == 0);
         ctx.C = __op1 >= __op2;
         ctx.V = (((__op1 ^ __op2) & (__op1 ^ __result)) >> 31) != 0;
      }
   }

   /* beq */
   if (ctx.Z)
   {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a821cu, true);
      goto L_0;
   }

   /* blx r2 */
   {
      unsafe
      {
         // The handler gets r0 = the word at +0x4c and r1 = 0. LookupFunc maps the address in r2
         // to the method that runs, and bit 0 of r2 is passed to JumpCycles.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34243072u, 3, true);
         // LDR r0,[r4,#0x4c]      ; #0x4c
         uint __base = ctx.R4;
         uint __offset = 76u;
         uint __address = __base + __offset;
         ctx.R0 = LibRecomp.ARM9.Loads.Word(__address);
         // movs r1,#0x0
         uint __op2 = 0u;
         ctx.N = (System.Int32)__op2 < 0;
         ctx.Z = __op2 == 0;
         ctx.R1 = __op2;
         // Return address 0x020a821c with bit 0 set; 0x020a821c is also the address TryResumeAt
         // and the resume table use for index 0.
         ctx.R14 = 0x020a821du;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0u);
         LibRecomp.ARM9.Recomp.LookupFunc(ctx.R2)(ctx);
         if (LibRecomp.ARM9.Recomp.IsUnwinding)
         {
            if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a821cu)) return;
         }
      }
   }
      L_0: ;

   /* adds r0,r4,#0; ldr r1,[r0]; ldr r1,[r1] */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34243072u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a8220u, 2, true);
      {
         unsafe
         {
         // Two loads follow the object's first word to another address and take the word stored
         // there as the call target. r0 stays the object, so that function receives it as its
         // argument.
         uint __op1 = ctx.R4;
         uint __op2 = 0u;
         uint __result = __op1 + __op2;
         ctx.N = (System.Int32)__result < 0;
         ctx.Z = (__result == 0);
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R0 = __result;
         ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
         ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
      }
   }

   /* blx r1 */
   {
      unsafe
      {
         uint __callTarget = ctx.R1;
         // Return address 0x020a8224 with bit 0 set, matching resume index 1 at L_1.
         ctx.R14 = 0x020a8225u;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__callTarget, (__callTarget & 1u) != 0u);
         LibRecomp.ARM9.Recomp.LookupFunc(__callTarget)(ctx);
         if (LibRecomp.ARM9.Recomp.IsUnwinding)
         {
            if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a8224u)) return;
         }
      }
   }
      L_1: ;

   /* adds r0,r4,#0 */
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a8220u, 4, true);
      {
         unsafe
         {
         // FUN_020A8C00 is called with r0 = the object and r1 = 0x5c (92). This is the same
         // register pattern as the call in FUN_020A81B0, where r1 is count * 20.
         uint __op1 = ctx.R4;
         uint __op2 = 0u;
         uint __result = __op1 + __op2;
         ctx.C = __result < __op1;
         ctx.V = (((__op1 ^ __result) & (__op2 ^ __result)) >> 31) != 0;
         ctx.R0 = __result;
      }
   }

   /* movs r1,#0x5c */
      {
         unsafe
         {
         uint __op2 = 92u;
         ctx.N = (System.Int32)__op2 < 0;
         ctx.Z = __op2 == 0;
         ctx.R1 = __op2;
      }
   }
   NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a8c00u, true);

   /* bl */
   {
      unsafe
      {
      ctx.R14 = 0x020a822du;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x020a822cu);
      Funcs.FUN_020A8C00(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding)
      {
         if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020a822cu)) return;
      }
   }
   }
      // r0 is not reset before the pop, so the caller receives whatever FUN_020A8C00 left in r0.
      L_2: ;

   /* pop r4,pc */
   NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a8220u, 1, true);
      {
      unsafe
      {
         uint __oldR13;
         __oldR13 = ctx.R13;
         // Restores r4 and reads the return target from the two words the entry push stored, then
         // sp rises by 8.
         ctx.R4 = NTRModern.ARM9.Memory.Read32(__oldR13 + 0);
         uint __Target = NTRModern.ARM9.Memory.Read32(__oldR13 + 0 + 4);
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__oldR13 + 0, 2, false);
         ctx.R13 = __oldR13 + 8;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__Target, (__Target & 1u) != 0u);
         // Only L_0 and L_1 are listed here. Any other target from 0x020a820e up to 0x020a822e
         // throws JumpError, and targets outside that range are followed with IndirectJump and
         // TailJump.
         if((__Target & ~1u) != retpc)
         {
            switch(__Target & ~1u)
            {
               case 0x020a821c: goto L_0;
               case 0x020a8224: goto L_1;
               default: break;
            }
            if((__Target & ~1u) >= 0x020a820e && (__Target & ~1u) < 0x020a822e)
            {
               throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A820C", 0x020a822cu, __Target);
            }
            uint __retpc = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __Target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __retpc, retpc);
         }

         ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__Target & 1u) << 5), 0xFF);
      }
   }
      }
   }
}
