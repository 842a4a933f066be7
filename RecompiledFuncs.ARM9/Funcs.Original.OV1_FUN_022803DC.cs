/*
 * Runs one guest routine against the register context in ctx. It saves R4–R7 and R14, reserves a
 * 308-byte stack frame, and branches on the incoming R1 (kept at [SP]) and on results returned by
 * FUN_02034920. When R1 is 1, the result of FUN_02034920(11) picks one of four cases. Each case
 * fills a word array at SP+108 with OV1_FUN_02280398 results, copies a constant table onto the
 * stack, and hands both to OV1_FUN_022803B4. R1 values of 2 and of 3 to 5 add further passes. Each
 * call site has an entry in the resume table, and the exit pops the saved link value to choose
 * where control goes.
 */
namespace RecompiledFuncs.ARM9
{
   public static partial class Funcs
   {
      public static partial class Original
      {
         /// <summary>
         /// Inputs arrive in ctx. R0 is an address kept in R5, with R5+80 kept in R4. R1 is a
         /// selector saved at [SP]. Guest registers and memory are touched only through ctx and the
         /// Memory/Loads helpers. The method ends either after the epilogue at L42, or early at any
         /// call site where unwinding is active and TryResumeAt returns false.
         /// </summary>
         public static void OV1_FUN_022803DC(global::LibRecomp.RecompContext ctx)
         {
            global::LibRecomp.ARM9.Recomp.NoteEntry(36176860u);
            // The entry link value with bit 0 cleared. It is captured before the first call
            // overwrites ctx.R14, and the epilogue compares the popped link value against it to
            // tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & 4294967294u;
            // Each address tested below is either a call site or a branch target inside this
            // routine. A call-site address is the same one passed to PushActiveCall and
            // TryResumeAt just before its label, so a resumed entry continues right after that
            // call returned. The chain stops at the first address TakePendingResume accepts, and
            // prologue and frame setup are skipped on that path.
            if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
            {
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176884u)) goto L0;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176902u)) goto L1;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176904u)) goto L2;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176910u)) goto L3;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176916u)) goto L4;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176922u)) goto L5;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176928u)) goto L6;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176942u)) goto L7;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176952u)) goto L8;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176964u)) goto L9;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176980u)) goto L10;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36176998u)) goto L11;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177004u)) goto L12;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177016u)) goto L13;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177026u)) goto L14;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177036u)) goto L15;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177060u)) goto L16;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177066u)) goto L17;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177076u)) goto L18;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177090u)) goto L19;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177102u)) goto L20;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177114u)) goto L21;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177130u)) goto L22;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177148u)) goto L23;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177156u)) goto L24;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177170u)) goto L25;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177182u)) goto L26;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177202u)) goto L27;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177206u)) goto L28;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177220u)) goto L29;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177230u)) goto L30;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177254u)) goto L31;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177276u)) goto L32;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177284u)) goto L33;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177286u)) goto L34;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177294u)) goto L35;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177298u)) goto L36;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177312u)) goto L37;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177330u)) goto L38;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177332u)) goto L39;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177336u)) goto L40;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177352u)) goto L41;
               if (global::LibRecomp.ARM9.Recomp.TakePendingResume(36177372u)) goto L42;
            }
            // Opening pattern of a block: charge the fetch cycles for the block, record it with
            // NoteBlock, then run HandleEvents once Cycles reaches NextEvent. The same three steps
            // open every loop head (L6, L8, L10, L18, L20, L22, L36), so a long loop still lets
            // pending events run between iterations.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176832u, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 7, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176860u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176860u);
            // Pushes R4, R5, R6, R7 and R14 as five words just below SP, lowest register at the
            // lowest address. The epilogue at L42 reads them back from offsets 0 to 16 in the same
            // order, so the two sequences must stay matched.
            uint r13 = ctx.R13;
            uint r26 = r13 - 20U;
            global::NTRModern.ARM9.Memory.Write32((uint)r26, (uint)ctx.R4);
            global::NTRModern.ARM9.Memory.Write32((uint)(r26 + 4U), (uint)ctx.R5);
            global::NTRModern.ARM9.Memory.Write32((uint)(r26 + 8U), (uint)ctx.R6);
            global::NTRModern.ARM9.Memory.Write32((uint)(r26 + 12U), (uint)ctx.R7);
            global::NTRModern.ARM9.Memory.Write32((uint)(r26 + 16U), (uint)ctx.R14);
            // Deducts the amount SequentialSaving reports for the five consecutive stores. Every
            // multi-word load or store pair in this routine is followed by the same kind of
            // deduction, with false for loads and true for stores.
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r26, 5, true);
            // SP drops by 20 for the pushed words and then by 308 for locals. Frame layout from
            // the new SP: [SP] selector, [SP+4] and [SP+8] row pointers, [SP+12] early-exit flag,
            // SP+16 an 8-byte buffer, SP+24 and SP+32 two-word tables, SP+40 24 bytes, SP+64 12
            // bytes, SP+76 32 bytes.
            ctx.R13 = r13 - 20U;
            // The rest of the frame: SP+108 is the result array, up to 8 words ending at SP+139.
            // SP+140 holds a 72-byte table and SP+212 a 96-byte table. The last table ends exactly
            // at SP+308, where the pushed registers begin.
            ctx.R13 -= 308U;
            // R5 keeps the incoming R0 for later loads at R5+32, R5+72 and R5+288. R4 becomes that
            // value plus 80 and is the first argument of every OV1_FUN_02280398 and
            // OV1_FUN_022803B4 call. R0 takes the incoming R1 so it can be compared next.
            uint r31 = ctx.R0;
            ctx.R5 = r31;
            uint r35 = ctx.R5;
            ctx.R4 = r35;
            uint r37 = ctx.R1;
            ctx.R0 = r37;
            uint r29 = ctx.R4;
            uint r11 = r29 + 80U;
            ctx.R4 = r11;
            // The selector goes to [SP] because R0–R3 are reused as call arguments throughout. L28
            // and L31 read it back from the frame instead of from a register.
            global::NTRModern.ARM9.Memory.Write32(ctx.R13, (uint)ctx.R1);
            uint r39 = ctx.R0;
            uint _074 = 1U;
            // Sets Z, C and V the way a compare does. V marks signed overflow: the operands differ
            // in sign and the result's sign differs from the first operand. Only Z is tested here,
            // so any selector other than exactly 1 goes through L1 straight to L28.
            uint r34 = r39 - _074;
            ctx.Z = r34 == 0U;
            ctx.C = r39 >= _074;
            ctx.V = (int)((r39 ^ _074) & (r39 ^ r34)) < 0;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176902u, true);
               goto L1;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 3, true);
            // FUN_02034920 is called with R0 = 11, and its R0 result drives the four-way dispatch
            // below. N and Z are set from the constant, as a flag-setting move would set them.
            uint r310 = 11U;
            ctx.N = (int)r310 < 0;
            ctx.Z = r310 == 0U;
            ctx.R0 = r310;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            // The link value is the call-site address plus one, so bit 0 is set. PushActiveCall
            // and PopActiveCall bracket the call. If unwinding is active and TryResumeAt does not
            // accept this site, the method returns at once, before the epilogue, so the frame and
            // pushed words stay on the guest stack.
            ctx.R14 = 36176885u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36176884u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36176884u)) return;
            L0:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 2, true);
            // Dispatch on the FUN_02034920(11) result, using signed compares: 0 goes to L3, 1 to
            // L11, 2 to L23, 10 to L16. A negative value or any other value goes through L1 to
            // L28, where no case work runs.
            uint r321 = ctx.R0;
            uint _086 = 2U;
            uint r329 = r321 - _086;
            ctx.N = (int)r329 < 0;
            ctx.Z = r329 == 0U;
            ctx.V = (int)((r321 ^ _086) & (r321 ^ r329)) < 0;
            // Signed greater-than: Z clear and N equal to V. Example: a result of 10 gives 8,
            // which is nonzero and positive with no overflow, so the branch goes to L2 to test for
            // 10.
            if (!ctx.Z && ctx.N == ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176904u, true);
               goto L2;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 2, true);
            uint r333 = ctx.R0;
            uint _085 = 0U;
            uint r341 = r333 - _085;
            ctx.N = (int)r341 < 0;
            ctx.Z = r341 == 0U;
            ctx.C = r333 >= _085;
            ctx.V = (int)((r333 ^ _085) & (r333 ^ r341)) < 0;
            // Signed less-than (N differs from V) sends a negative result to L1. This branch only
            // charges the jump, then falls past the else block into L1.
            if (ctx.N != ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176902u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 1, true);
               if (ctx.Z)
               {
                  global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176910u, true);
                  goto L3;
               }
               // The result is now 1 or 2, since it is at least 0, nonzero and not above 2. The
               // two compares below send 1 to L11 and 2 to L23.
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176864u, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 1, true);
               uint r347 = ctx.R0;
               uint _083 = 1U;
               uint r355 = r347 - _083;
               ctx.Z = r355 == 0U;
               ctx.C = r347 >= _083;
               ctx.V = (int)((r347 ^ _083) & (r347 ^ r355)) < 0;
               if (ctx.Z)
               {
                  global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176998u, true);
                  goto L11;
               }
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 2, true);
               uint r359 = ctx.R0;
               uint _082 = 2U;
               uint r367 = r359 - _082;
               ctx.Z = r367 == 0U;
               ctx.C = r359 >= _082;
               ctx.V = (int)((r359 ^ _082) & (r359 ^ r367)) < 0;
               if (ctx.Z)
               {
                  global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177148u, true);
                  goto L23;
               }
            }
            // L1 does nothing but forward to L28. It is the landing point for selectors other than
            // 1 and for results that match no case.
            L1:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 1, true);
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
            goto L28;
            L2:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 2, true);
            // Reached only for results above 2. Exactly 10 runs the L16 case, and anything else
            // skips to L28.
            uint r376 = ctx.R0;
            uint _081 = 10U;
            uint r384 = r376 - _081;
            ctx.Z = r384 == 0U;
            ctx.C = r376 >= _081;
            ctx.V = (int)((r376 ^ _081) & (r376 ^ r384)) < 0;
            if (ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177060u, true);
               goto L16;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 1, true);
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
            goto L28;
            L3:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 3, true);
            // Case 0 begins: FUN_02034920 is called with 100, and its result gates whether the
            // case does any work.
            uint r392 = 100U;
            ctx.N = (int)r392 < 0;
            ctx.Z = r392 == 0U;
            ctx.R0 = r392;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36176917u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36176916u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36176916u)) return;
            L4:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 2, true);
            uint r396 = ctx.R0;
            // Unsigned compare: results of 90 and above continue to L5, and anything below jumps
            // to L28. Example: 89 leaves C clear and skips; 95 continues.
            uint _080 = 90U;
            ctx.C = r396 >= _080;
            if (ctx.C)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176922u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 1, true);
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
               goto L28;
            }
            L5:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176896u, 3, true);
            // R6 is set to the address of a 96-byte constant table, with ReadWordCycles charging
            // for the literal load. R3 is the stack destination SP+212, and R2 = 12 counts 8-byte
            // pairs.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177376u);
            ctx.R6 = 36186492u;
            uint r415 = ctx.R13;
            uint r417 = r415 + 212U;
            ctx.R3 = r417;
            ctx.R2 = 12U;
            L6:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176928u, 4, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176928u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176928u);
            uint r422 = ctx.R6;
            uint r52 = r422;
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32((uint)r52);
            ctx.R1 = global::NTRModern.ARM9.Memory.Read32((uint)(r52 + 4U));
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r52, 2, false);
            uint r427 = r422 + 8U;
            ctx.R6 = r427;
            uint r63 = ctx.R3;
            global::NTRModern.ARM9.Memory.Write32((uint)r63, (uint)ctx.R0);
            global::NTRModern.ARM9.Memory.Write32((uint)(r63 + 4U), (uint)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r63, 2, true);
            uint r434 = r63 + 8U;
            ctx.R3 = r434;
            uint _079 = 1U;
            // Decrements the pair counter; the loop repeats while it is nonzero. Twelve passes end
            // with R2 = 0 and Z set.
            uint r438 = ctx.R2 - _079;
            ctx.Z = r438 == 0U;
            ctx.C = ctx.R2 >= _079;
            ctx.V = (int)((ctx.R2 ^ _079) & (ctx.R2 ^ r438)) < 0;
            ctx.R2 = r438;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176928u, true);
               goto L6;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176928u, 3, true);
            // FUN_02034920 is called with 3, and its result picks one 32-byte row of the table
            // just copied.
            uint r444 = 3U;
            ctx.N = (int)r444 < 0;
            ctx.Z = r444 == 0U;
            ctx.R0 = r444;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36176943u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36176942u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36176942u)) return;
            L7:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176928u, 5, true);
            uint r454 = ctx.R13;
            uint r455 = r454 + 212U;
            ctx.R1 = r455;
            uint r457 = ctx.R0;
            // The row address is SP+212 plus the result shifted left by 5. Example: result 1 gives
            // SP+244, and result 2 gives SP+276. It is stored at [SP+4] because R0–R3 are reused
            // by the loop's calls; each iteration reads it back.
            uint r31ab = r457 << 5;
            ctx.R0 = r31ab;
            uint r43ac = r455;
            uint r36ad = r43ac + r31ab;
            ctx.R0 = r36ad;
            // R6 is the element index and runs from 0 to 7 across the L8 loop.
            ctx.R6 = 0U;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, (uint)ctx.R0);
            L8:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176928u, 4, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176960u, 2, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176952u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176952u);
            // Reloads the row pointer from [SP+4]. R7 = index times 4 is the byte offset, and R1
            // takes the row word at that offset. The code relies on R6 and R7 holding their values
            // across the call, because L9 reads both afterwards.
            uint r742 = ctx.R13;
            uint r745 = r742 + 4U;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(r745);
            uint r747 = ctx.R6;
            uint r348 = r747 << 2;
            ctx.R7 = r348;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R1 + r348);
            uint r354 = ctx.R4;
            uint _4512 = 0U;
            uint r364 = r354 + _4512;
            ctx.N = (int)r364 < 0;
            ctx.Z = r364 == 0U;
            // Adding 0 leaves R0 equal to R4. Applied to an add, these flag formulas always give C
            // and V clear for a zero operand.
            ctx.C = r364 < r354;
            ctx.V = (int)((r354 ^ r364) & (_4512 ^ r364)) < 0;
            ctx.R0 = r364;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36176965u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36176964u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36176964u)) return;
            L9:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176960u, 5, true);
            uint r769 = ctx.R13;
            // The i-th result is written to SP+108 + 4·i. After all eight passes, SP+108 through
            // SP+139 hold the eight results in row order.
            uint r4710 = r769 + 108U;
            ctx.R1 = r4710;
            uint r6723 = ctx.R6;
            uint r7711 = r6723 + 1U;
            ctx.R6 = r7711;
            global::NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + ctx.R7), (uint)ctx.R0);
            // Signed compare against 8: the loop repeats while the incremented index is below 8,
            // so exactly eight calls run.
            uint r787 = ctx.R6;
            uint _078 = 8U;
            uint r796 = r787 - _078;
            ctx.N = (int)r796 < 0;
            ctx.V = (int)((r787 ^ _078) & (r787 ^ r796)) < 0;
            if (ctx.N != ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176952u, true);
               goto L8;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176960u, 3, true);
            // A second constant table of 4 pairs (32 bytes) is copied to SP+76 through SP+107,
            // ending just below the result array.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177380u);
            ctx.R6 = 36186220u;
            uint r810 = ctx.R13;
            uint r4811 = r810 + 76U;
            ctx.R3 = r4811;
            ctx.R2 = 4U;
            L10:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176960u, 4, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176980u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176980u);
            uint r815 = ctx.R6;
            uint r56 = r815;
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32((uint)r56);
            ctx.R1 = global::NTRModern.ARM9.Memory.Read32((uint)(r56 + 4U));
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r56, 2, false);
            uint r820 = r815 + 8U;
            ctx.R6 = r820;
            uint r68 = ctx.R3;
            global::NTRModern.ARM9.Memory.Write32((uint)r68, (uint)ctx.R0);
            global::NTRModern.ARM9.Memory.Write32((uint)(r68 + 4U), (uint)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r68, 2, true);
            uint r827 = r68 + 8U;
            ctx.R3 = r827;
            // Only Z is updated on this decrement, and Z is all the loop test reads.
            uint r7r291 = ctx.R2 - 1U;
            ctx.Z = r7r291 == 0U;
            ctx.R2 = r7r291;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176980u, true);
               goto L10;
            }
            // Sets up the shared call at L27: R0 = R4, R1 = the result array, R2 = 8, R3 = SP+76.
            // In every case the R3 table is R2 × 4 bytes: 8/32 here, 3/12 in case 1, 6/24 in case
            // 10, 2/8 in case 2.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176960u, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176992u, 3, true);
            uint r840 = ctx.R4;
            uint _077 = 0U;
            uint r8z30 = r840 + _077;
            ctx.C = r8z30 < r840;
            ctx.V = (int)((r840 ^ r8z30) & (_077 ^ r8z30)) < 0;
            ctx.R0 = r8z30;
            uint r846 = ctx.R13;
            uint r850 = r846 + 108U;
            ctx.R1 = r850;
            uint r852 = 8U;
            ctx.N = (int)r852 < 0;
            ctx.Z = r852 == 0U;
            ctx.R2 = r852;
            uint r856 = ctx.R13;
            uint r857 = r856 + 76U;
            ctx.R3 = r857;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177202u, true);
            goto L27;
            L11:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176992u, 3, true);
            // Case 1 begins with FUN_02034920(100) as its gate.
            uint r863 = 100U;
            ctx.N = (int)r863 < 0;
            ctx.Z = r863 == 0U;
            ctx.R0 = r863;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36177005u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177004u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177004u)) return;
            L12:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176992u, 2, true);
            uint r867 = ctx.R0;
            // Unsigned: results below 77 jump to L28, and 77 and above continue. Example: 76
            // skips, 77 proceeds.
            uint _076 = 77U;
            ctx.C = r867 >= _076;
            if (!ctx.C)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
               goto L28;
            }
            // Three OV1_FUN_02280398 calls follow with R1 = 39, 71 and 135. Their results go to
            // SP+108, SP+112 and SP+116 in that order.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176992u, 4, true);
            uint r871 = ctx.R4;
            uint _075 = 0U;
            uint r8711 = r871 + _075;
            ctx.C = r8711 < r871;
            ctx.V = (int)((r871 ^ r8711) & (_075 ^ r8711)) < 0;
            ctx.R0 = r8711;
            uint r873 = 39U;
            ctx.N = (int)r873 < 0;
            ctx.Z = r873 == 0U;
            ctx.R1 = r873;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177017u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177016u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177016u)) return;
            L13:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36176992u, 4, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177024u, 1, true);
            uint r880 = ctx.R13;
            uint r886 = r880 + 108U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r886), (uint)ctx.R0);
            uint r881 = ctx.R4;
            uint _084 = 0U;
            uint r8811 = r881 + _084;
            ctx.C = r8811 < r881;
            ctx.V = (int)((r881 ^ r8811) & (_084 ^ r8811)) < 0;
            ctx.R0 = r8811;
            uint r882 = 71U;
            ctx.N = (int)r882 < 0;
            ctx.Z = r882 == 0U;
            ctx.R1 = r882;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177027u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177026u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177026u)) return;
            L14:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177024u, 5, true);
            uint r888 = ctx.R13;
            uint r893 = r888 + 112U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r893), (uint)ctx.R0);
            uint r889 = ctx.R4;
            uint _073 = 0U;
            uint r8891 = r889 + _073;
            ctx.C = r8891 < r889;
            ctx.V = (int)((r889 ^ r8891) & (_073 ^ r8891)) < 0;
            ctx.R0 = r8891;
            uint r891 = 135U;
            ctx.N = (int)r891 < 0;
            ctx.Z = r891 == 0U;
            ctx.R1 = r891;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177037u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177036u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177036u)) return;
            L15:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177024u, 10, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 2, true);
            uint r899 = ctx.R13;
            // R3 keeps SP+64 as the table start for the final call, while R2 walks forward. The
            // first result store at SP+116 happens before R0 is reused for the copy.
            uint r8911 = r899 + 64U;
            ctx.R2 = r8911;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177384u);
            ctx.R6 = 36186036u;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 116U, (uint)ctx.R0);
            uint r912 = ctx.R6;
            uint r67 = r912;
            // Copies 12 bytes to SP+64. One pair load and store moves the first 8 bytes. Then the
            // word at R6, already advanced by 8, is read with Loads.Word and written to SP+72.
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32((uint)r67);
            ctx.R1 = global::NTRModern.ARM9.Memory.Read32((uint)(r67 + 4U));
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r67, 2, false);
            uint r917 = r912 + 8U;
            ctx.R6 = r917;
            uint r914 = ctx.R2;
            ctx.R3 = r914;
            uint r918 = ctx.R2;
            uint r632 = r918;
            global::NTRModern.ARM9.Memory.Write32((uint)r632, (uint)ctx.R0);
            global::NTRModern.ARM9.Memory.Write32((uint)(r632 + 4U), (uint)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r632, 2, true);
            uint r925 = r918 + 8U;
            ctx.R2 = r925;
            ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R6);
            uint r929 = ctx.R13;
            uint r933 = r929 + 108U;
            ctx.R1 = r933;
            uint r942 = ctx.R0;
            uint r845 = r925;
            global::NTRModern.ARM9.Memory.Write32((uint)(r845), r942);
            uint r944 = ctx.R4;
            uint _072 = 0U;
            uint r948 = r944 + _072;
            ctx.C = r948 < r944;
            ctx.V = (int)((r944 ^ r948) & (_072 ^ r948)) < 0;
            ctx.R0 = r948;
            uint _071 = 3U;
            ctx.N = (int)_071 < 0;
            ctx.Z = _071 == 0U;
            // Count 3 matches the three results at SP+108 and the three words at SP+64.
            ctx.R2 = _071;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177202u, true);
            goto L27;
            L16:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 3, true);
            uint r953 = 100U;
            ctx.N = (int)r953 < 0;
            ctx.Z = r953 == 0U;
            ctx.R0 = r953;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36177067u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177066u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177066u)) return;
            L17:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 2, true);
            uint r957 = ctx.R0;
            uint _070 = 90U;
            ctx.C = r957 >= _070;
            if (!ctx.C)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
               goto L28;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 3, true);
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177388u);
            // Nine 8-byte pairs (72 bytes) go from the third constant table to SP+140 through
            // SP+211.
            ctx.R6 = 36186344u;
            uint r960 = ctx.R13;
            uint r962 = r960 + 140U;
            ctx.R3 = r962;
            ctx.R2 = 9U;
            L18:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 4, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36177076u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36177076u);
            uint r969 = ctx.R6;
            uint re_r364 = r969;
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32((uint)re_r364);
            ctx.R1 = global::NTRModern.ARM9.Memory.Read32((uint)(re_r364 + 4U));
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)re_r364, 2, false);
            uint r971 = r969 + 8U;
            ctx.R6 = r971;
            uint r724 = ctx.R3;
            global::NTRModern.ARM9.Memory.Write32((uint)r724, (uint)ctx.R0);
            global::NTRModern.ARM9.Memory.Write32((uint)(r724 + 4U), (uint)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r724, 2, true);
            uint r986 = r724 + 8U;
            ctx.R3 = r986;
            uint r995 = ctx.R2;
            uint _0694 = 1U;
            uint r999 = r995 - _0694;
            ctx.Z = r999 == 0U;
            ctx.C = r995 >= _0694;
            ctx.V = (int)((r995 ^ _0694) & (r995 ^ r999)) < 0;
            ctx.R2 = r999;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177076u, true);
               goto L18;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177056u, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177088u, 1, true);
            // FUN_02034920(3) picks one 24-byte row of the 72-byte table.
            uint r1004 = 3U;
            ctx.N = (int)r1004 < 0;
            ctx.Z = r1004 == 0U;
            ctx.R0 = r1004;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36177091u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177090u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177090u)) return;
            L19:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177088u, 6, true);
            // The row address is SP+140 plus result × 24, computed with a multiply because 24 is
            // not a power of two. Example: result 2 gives SP+188. It is saved at [SP+8] for the
            // loop.
            ctx.R1 = 24U;
            ctx.R2 = ctx.R13 + 140U;
            uint re_r165 = ctx.R0 * ctx.R1;
            uint _301 = re_r165;
            ctx.R1 = _301;
            uint r1013 = _301;
            uint r10014 = ctx.R2 + r1013;
            ctx.R0 = r10014;
            ctx.R6 = 0U;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, (uint)ctx.R0);
            L20:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177088u, 6, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36177102u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36177102u);
            uint re_r167 = ctx.R13;
            uint r1022 = re_r167 + 8U;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(r1022);
            uint s62 = ctx.R6;
            uint t = s62 << 2;
            ctx.R7 = t;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R1 + t);
            uint r1023 = ctx.R4;
            uint _68 = 0U;
            uint r30 = r1023 + _68;
            ctx.N = (int)r30 < 0;
            ctx.Z = r30 == 0U;
            ctx.C = r30 < r1023;
            ctx.V = (int)((r1023 ^ r30) & (_68 ^ r30)) < 0;
            ctx.R0 = r30;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177115u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177114u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177114u)) return;
            L21:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177088u, 3, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177120u, 2, true);
            // Stores each result at SP+108 + R7. The loop runs while the index is below 6
            // (signed), leaving six results at SP+108 through SP+131.
            uint r1029 = ctx.R13;
            uint r10212 = r1029 + 108U;
            ctx.R1 = r10212;
            uint r1036 = ctx.R6;
            uint r3630 = r1036 + 1U;
            ctx.R6 = r3630;
            uint r1110 = ctx.R1;
            uint r720 = r1110 + ctx.R7;
            global::NTRModern.ARM9.Memory.Write32((uint)r720, (uint)ctx.R0);
            uint r1046 = ctx.R6;
            uint _67 = 6U;
            uint r1055 = r1046 - _67;
            ctx.N = (int)r1055 < 0;
            ctx.V = (int)((r1046 ^ _67) & (r1046 ^ r1055)) < 0;
            if (ctx.N != ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177102u, true);
               goto L20;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177120u, 3, true);
            // Three pairs (24 bytes) go from another constant table to SP+40 through SP+63 for the
            // final call.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177392u);
            ctx.R6 = 36186172u;
            uint r1064 = ctx.R13;
            uint r1066 = r1064 + 40U;
            ctx.R3 = r1066;
            ctx.R2 = 3U;
            L22:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177120u, 4, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36177130u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36177130u);
            uint r1070 = ctx.R6;
            uint re_r561 = r1070;
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32((uint)re_r561);
            ctx.R1 = global::NTRModern.ARM9.Memory.Read32((uint)(re_r561 + 4U));
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)re_r561, 2, false);
            uint r1075 = r1070 + 8U;
            ctx.R6 = r1075;
            uint r7029 = ctx.R3;
            uint r732 = r7029;
            global::NTRModern.ARM9.Memory.Write32((uint)(r732), (uint)ctx.R0);
            global::NTRModern.ARM9.Memory.Write32((uint)(r732 + 4U), (uint)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r732, 2, true);
            uint r1082 = r7029 + 8U;
            ctx.R3 = r1082;
            uint r1086 = ctx.R2 - 1U;
            ctx.Z = r1086 == 0U;
            ctx.R2 = r1086;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177130u, true);
               goto L22;
            }
            // Sets up the L27 call with R0 = R4, R1 = SP+108, R2 = 6 and R3 = SP+40.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177120u, 5, true);
            uint r1091 = ctx.R4;
            uint _66 = 0U;
            uint r1099 = r1091 + _66;
            ctx.C = r1099 < r1091;
            ctx.V = (int)((r1091 ^ r1099) & (_66 ^ r1099)) < 0;
            ctx.R0 = r1099;
            uint r1103 = ctx.R13;
            uint r1107 = r1103 + 108U;
            ctx.R1 = r1107;
            uint r1109 = 6U;
            ctx.N = (int)r1109 < 0;
            ctx.Z = r1109 == 0U;
            ctx.R2 = r1109;
            uint r1113 = ctx.R13;
            uint r1114 = r1113 + 40U;
            ctx.R3 = r1114;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177202u, true);
            goto L27;
            L23:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177120u, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177152u, 2, true);
            // Case 2 begins. R0 and R6 both get 100: R0 is the gate call's argument, and R6 is
            // kept as the base of the two constants below. The code relies on R6 still being 100
            // after the call.
            ctx.R0 = 100U;
            uint r1117 = 100U;
            ctx.N = (int)r1117 < 0;
            ctx.Z = r1117 == 0U;
            ctx.R6 = r1117;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36177157u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177156u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02034920(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177156u)) return;
            L24:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177152u, 2, true);
            uint r1121 = ctx.R0;
            uint _65 = 60U;
            // Unsigned: results below 60 jump to L28, and 60 and above continue.
            ctx.C = r1121 >= _65;
            if (!ctx.C)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177206u, true);
               goto L28;
            }
            // R1 = 100 + 157 = 257 is the argument of the first OV1_FUN_02280398 call in this
            // case. R0 is R4 as usual.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177152u, 5, true);
            uint r1125 = ctx.R6;
            ctx.R1 = r1125;
            uint r1127 = ctx.R4;
            ctx.R0 = r1127;
            uint _64 = ctx.R1;
            uint _63 = 157U;
            uint r11z28 = _64 + _63;
            ctx.N = (int)r11z28 < 0;
            ctx.Z = r11z28 == 0U;
            ctx.C = r11z28 < _64;
            ctx.V = (int)((_64 ^ r11z28) & (_63 ^ r11z28)) < 0;
            ctx.R1 = r11z28;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177171u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177170u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177170u)) return;
            L25:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177152u, 6, true);
            // R6 becomes 100 + 167 = 267 for the second call. The first result is stored at SP+108
            // before R0 is overwritten.
            uint r1137 = ctx.R6;
            uint r1140 = r1137 + 167U;
            ctx.R6 = r1140;
            uint r1138 = ctx.R13;
            uint r1145 = r1138 + 108U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r1145), (uint)ctx.R0);
            uint r1148 = ctx.R4;
            ctx.R0 = r1148;
            uint _62 = ctx.R6;
            uint _61 = 0U;
            uint r11y26 = _62 + _61;
            ctx.N = (int)r11y26 < 0;
            ctx.Z = r11y26 == 0U;
            ctx.C = r11y26 < _62;
            ctx.V = (int)((_62 ^ r11y26) & (_61 ^ r11y26)) < 0;
            ctx.R1 = r11y26;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177183u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177182u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177182u)) return;
            L26:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177152u, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177184u, 9, true);
            uint r1161 = ctx.R13;
            uint r1167 = r1161 + 112U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r1167), (uint)ctx.R0);
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177396u);
            // R0 gets the address of a constant block, charged as a literal load. Its words at
            // offsets 20 and 24 are copied to SP+32 and SP+36, forming a two-word table to go with
            // the two results at SP+108 and SP+112.
            ctx.R0 = 36185976u;
            uint r1168 = ctx.R13;
            uint r1170 = r1168 + 32U;
            ctx.R3 = r1170;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R0 + 20U);
            uint r1173 = global::LibRecomp.ARM9.Loads.Word(ctx.R0 + 24U);
            ctx.R0 = r1173;
            ctx.R2 = 2U;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 32U, (uint)ctx.R1);
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 36U, (uint)ctx.R0);
            uint r1178 = ctx.R4;
            uint _58 = 0U;
            uint r11z42 = r1178 + _58;
            ctx.N = (int)r11z42 < 0;
            ctx.Z = r11z42 == 0U;
            ctx.C = r11z42 < r1178;
            ctx.V = (int)((r1178 ^ r11z42) & (_58 ^ r11z42)) < 0;
            ctx.R0 = r11z42;
            uint r118 = ctx.R13;
            uint r1180 = r118 + 108U;
            ctx.R1 = r1180;
            // The shared tail of all four cases: OV1_FUN_022803B4(R4, SP+108, count, table). The
            // case-0 path lands here with R3 = SP+76 and R2 = 8; the other cases set their own
            // count and table. After the call, control continues at L28, whose address is also
            // this call's resume entry.
            L27:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177184u, 2, true);
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176820u, true);
            ctx.R14 = 36177207u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177206u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_022803B4(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177206u)) return;
            L28:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177184u, 3, true);
            // Reads the selector back from [SP]. Any value other than 2 skips to L31; 2 runs one
            // more pass with two results.
            uint r1185 = global::LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = r1185;
            uint _057 = 2U;
            uint r11z46 = r1185 - _057;
            ctx.Z = r11z46 == 0U;
            if (!ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177254u, true);
               goto L31;
            }
            // Selector 2: OV1_FUN_02280398 is called with R1 = 65 and then 75. The two results are
            // stored at SP+108 and SP+112.
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177184u, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177216u, 2, true);
            uint r1190 = ctx.R4;
            uint _056 = 0U;
            uint r11z48 = r1190 + _056;
            ctx.C = r11z48 < r1190;
            ctx.V = (int)((r1190 ^ r11z48) & (_056 ^ r11z48)) < 0;
            ctx.R0 = r11z48;
            uint _055 = 65U;
            ctx.N = (int)_055 < 0;
            ctx.Z = _055 == 0U;
            ctx.R1 = _055;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177221u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177220u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177220u)) return;
            L29:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177216u, 5, true);
            uint r1199 = ctx.R13;
            uint r11z410 = r1199 + 108U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r11z410), (uint)ctx.R0);
            uint r1205 = ctx.R4;
            uint _054 = 0U;
            uint r11z411 = r1205 + _054;
            ctx.C = r11z411 < r1205;
            ctx.V = (int)((r1205 ^ r11z411) & (_054 ^ r11z411)) < 0;
            ctx.R0 = r11z411;
            uint _053 = 75U;
            ctx.N = (int)_053 < 0;
            ctx.Z = _053 == 0U;
            ctx.R1 = _053;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177231u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177230u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177230u)) return;
            L30:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177216u, 9, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177248u, 3, true);
            uint r1215 = ctx.R13;
            uint r11z413 = r1215 + 112U;
            global::NTRModern.ARM9.Memory.Write32((uint)(r11z413), (uint)ctx.R0);
            // Uses the same constant block as case 2, but at offsets 28 and 32. The two words are
            // copied to SP+24 and SP+28, and OV1_FUN_022803B4 is called with (R4, SP+108, 2,
            // SP+24).
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177396u);
            ctx.R0 = 36185976u;
            uint r1216 = ctx.R13;
            uint r1218 = r1216 + 24U;
            ctx.R3 = r1218;
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R0 + 28U);
            uint r1222 = global::LibRecomp.ARM9.Loads.Word(ctx.R0 + 32U);
            ctx.R0 = r1222;
            ctx.R2 = 2U;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 24U, (uint)ctx.R1);
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 28U, (uint)ctx.R0);
            uint r12s17 = ctx.R4;
            uint _52 = 0U;
            uint r12Z18 = r12s17 + _52;
            ctx.N = (int)r12Z18 < 0;
            ctx.Z = r12Z18 == 0U;
            ctx.C = r12Z18 < r12s17;
            ctx.V = (int)((r12s17 ^ r12Z18) & (_52 ^ r12Z18)) < 0;
            ctx.R0 = r12Z18;
            uint r129 = ctx.R13;
            uint r121 = r129 + 108U;
            ctx.R1 = r121;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176820u, true);
            ctx.R14 = 36177255u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177254u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_022803B4(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177254u)) return;
            L31:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177248u, 4, true);
            // R1 = selector − 3, compared unsigned against 2, so only selectors 3, 4 and 5
            // continue. Example: selector 1 wraps to 4294967294 and exits to L42; 6 gives 3 and
            // exits; 4 gives 1 and continues.
            uint r12r31 = global::LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = r12r31;
            uint _51 = r12r31 - 3U;
            ctx.R1 = _51;
            uint _50 = 2U;
            uint r12s34 = _51 - _50;
            ctx.N = (int)r12s34 < 0;
            ctx.Z = r12s34 == 0U;
            ctx.C = _51 >= _50;
            ctx.V = (int)((_51 ^ _50) & (_51 ^ r12s34)) < 0;
            if (ctx.C && !ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177372u, true);
               goto L42;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177248u, 6, true);
            // [SP+12] is an early-exit flag, cleared here. L37 sets it to 1 if a result exceeds
            // the threshold word, and L40 reads it.
            ctx.R0 = 0U;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 12U, (uint)ctx.R0);
            // R2 = 20 when the selector is 4; for 3 and 5 it becomes 21.
            ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R2 = 20U;
            uint r1244 = ctx.R0;
            uint _49 = 4U;
            uint r12W39 = r1244 - _49;
            ctx.Z = r12W39 == 0U;
            if (ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177276u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177248u, 1, true);
               ctx.R2 = 21U;
            }
            L32:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177248u, 2, true);
            // R1 still holds selector − 3. A value above 1 (selector 5) loads the word at R5+32
            // through L33. Selectors 3 and 4 load the word at R5+72 and jump to L34.
            uint r12Z40 = ctx.R1;
            uint _48 = 1U;
            uint r12F41 = r12Z40 - _48;
            ctx.Z = r12F41 == 0U;
            ctx.C = r12Z40 >= _48;
            if (ctx.C && !ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177284u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 2, true);
               ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 72U);
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177286u, true);
               goto L34;
            }
            L33:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 1, true);
            ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 32U);
            L34:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 3, true);
            // R7 = R2 − loaded word, capped at 13 by a signed ≤ test (Z set, or N differs from V).
            // Example: 20 − 5 = 15 becomes 13, and 20 − 12 = 8 stays. A negative difference also
            // stays, because the compare is signed.
            uint _47 = ctx.R2;
            uint r5 = ctx.R0;
            ctx.R7 = _47 - r5;
            uint r12L42 = _47 - r5;
            uint _46 = 13U;
            uint r12W43 = r12L42 - _46;
            ctx.N = (int)r12W43 < 0;
            ctx.Z = r12W43 == 0U;
            ctx.V = (int)((r12L42 ^ _46) & (r12L42 ^ r12W43)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177294u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 1, true);
               ctx.R7 = 13U;
            }
            L35:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 2, true);
            // The loop starts at the test in L39 with index R6 = 0, so the body at L36 runs for
            // indexes 0 to 3 unless it stops early.
            ctx.R6 = 0U;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177332u, true);
            goto L39;
            L36:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177280u, 7, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36177298u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36177298u);
            // R1 = (1 << (index + 5)) | R7. The shift amount comes from the low byte of R2, as for
            // a register shift. Example: index 2 with R7 = 13 gives 128 | 13 = 141; index 0 gives
            // 32 | 13 = 45.
            uint re_r622 = ctx.R6;
            uint _45 = 5U;
            uint r12r50 = re_r622 + _45;
            ctx.C = r12r50 < re_r622;
            ctx.R2 = r12r50;
            ctx.R1 = 1U;
            ctx.R1 = global::LibRecomp.Shifter.LSL(ctx.R1, ctx.R2 & 255U);
            uint r1314 = ctx.R4;
            uint _44 = 0U;
            uint r13f15 = r1314 + _44;
            ctx.C = r13f15 < r1314;
            ctx.V = (int)((r1314 ^ r13f15) & (_44 ^ r13f15)) < 0;
            ctx.R0 = r13f15;
            uint r1915 = ctx.R1 | ctx.R7;
            ctx.N = (int)r1915 < 0;
            ctx.Z = r1915 == 0U;
            ctx.R1 = r1915;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176792u, true);
            ctx.R14 = 36177313u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177312u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_02280398(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177312u)) return;
            L37:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 6, true);
            // 18 << 4 = 288. Each result overwrites SP+108 and is compared (signed) with the word
            // at R5+288. If that word is at least the result, L38 moves to the next index.
            // Otherwise the flag is set to 1 and the loop ends at L40, leaving the exceeding
            // result at SP+108.
            ctx.R1 = 18U;
            uint r1324 = ctx.R13;
            uint r13216 = r1324 + 108U;
            global::NTRModern.ARM9.Memory.Write32((uint)r13216, (uint)ctx.R0);
            uint r1322 = ctx.R1;
            uint r1112 = r1322 << 4;
            ctx.R1 = r1112;
            uint r1924 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + r1112);
            ctx.R1 = r1924;
            uint r1328 = ctx.R0;
            uint _43 = r1328;
            uint r1330 = r1924 - _43;
            ctx.N = (int)r1330 < 0;
            ctx.V = (int)((r1924 ^ _43) & (r1924 ^ r1330)) < 0;
            // Signed ≥ (N equals V). Example: word 50 and result 60 give −10, so N differs from V
            // and the early-exit path runs.
            if (ctx.N == ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177330u, true);
            }
            else
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 3, true);
               ctx.R0 = 1U;
               global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 12U, (uint)ctx.R0);
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177336u, true);
               goto L40;
            }
            L38:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 1, true);
            uint r1339 = ctx.R6;
            uint r1341 = r1339 + 1U;
            ctx.R6 = r1341;
            L39:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 2, true);
            // Signed test against 4: indexes 0 to 3 loop back to L36. Reaching 4 falls into L40
            // with the flag still 0.
            uint r1346 = ctx.R6;
            uint _42 = 4U;
            uint r13477 = r1346 - _42;
            ctx.N = (int)r13477 < 0;
            ctx.V = (int)((r1346 ^ _42) & (r1346 ^ r13477)) < 0;
            if (ctx.N != ctx.V)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177298u, true);
               goto L36;
            }
            L40:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 3, true);
            // A flag of 0 (all four results at or below the threshold word) exits through L42 with
            // no further call. A flag of 1 continues to the final pass.
            uint r1355 = global::LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U);
            ctx.R0 = r1355;
            uint r1359 = r1355;
            uint _180 = r1359;
            uint _41 = 0U;
            uint r1363 = _180 - _41;
            ctx.N = (int)r1363 < 0;
            ctx.Z = r1363 == 0U;
            ctx.C = _180 >= _41;
            ctx.V = (int)((_180 ^ _41) & (_180 ^ r1363)) < 0;
            if (ctx.Z)
            {
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36177372u, true);
               goto L42;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177312u, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177344u, 4, true);
            // R6 keeps SP+16, the 8-byte buffer, and FUN_02019D10 is called with (SP+16, 8). L41
            // relies on R6 still holding SP+16 after the call.
            uint r1368 = ctx.R13;
            uint r1370 = r1368 + 16U;
            ctx.R6 = r1370;
            uint r1372 = ctx.R6;
            uint _040 = 0U;
            uint r1380 = r1372 + _040;
            ctx.C = r1380 < r1372;
            ctx.V = (int)((r1372 ^ r1380) & (_040 ^ r1380)) < 0;
            ctx.R0 = r1380;
            uint _039 = 8U;
            ctx.N = (int)_039 < 0;
            ctx.Z = _039 == 0U;
            ctx.R1 = _039;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 36177353u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177352u);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02019D10(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177352u)) return;
            L41:
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177344u, 10, true);
            // Rereads the word at R5 + 18 × 16 = R5+288 and stores it at [SP+16], the first buffer
            // word, after FUN_02019D10 has run. Then OV1_FUN_022803B4 is called with (R4, SP+108,
            // 1, SP+16), pairing the one exceeding result with the buffer.
            ctx.R0 = 18U;
            uint r1383 = ctx.R0;
            ctx.R0 = r1383 << 4;
            uint _38 = ctx.R5 + (r1383 * 16U);
            uint r1391 = global::LibRecomp.ARM9.Loads.Word(_38);
            ctx.R0 = r1391;
            uint r1393 = ctx.R13;
            uint r1395 = r1393 + 108U;
            ctx.R1 = r1395;
            global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 16U, (uint)ctx.R0);
            uint r1398 = ctx.R4;
            ctx.R0 = r1398;
            ctx.R2 = 1U;
            uint _37 = ctx.R6;
            uint _036 = 0U;
            uint r1437 = _37 + _036;
            ctx.N = (int)r1437 < 0;
            ctx.Z = r1437 == 0U;
            ctx.C = r1437 < _37;
            ctx.V = (int)((_37 ^ r1437) & (_036 ^ r1437)) < 0;
            ctx.R3 = r1437;
            global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(36176820u, true);
            ctx.R14 = 36177373u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(36177372u);
            global::RecompiledFuncs.ARM9.Funcs.OV1_FUN_022803B4(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(36177372u)) return;
            L42:
            do
            {
               // Epilogue: SP rises by 308 back to the pushed block, and R4–R7 are restored. The
               // saved R14 goes into a local, not into ctx.R14. SP then rises another 20,
               // returning it to its value at entry.
               global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(36177344u, 2, true);
               uint r143A = ctx.R13;
               uint r1440 = r143A + 308U;
               uint r1442 = r1440;
               ctx.R13 = r1442;
               uint r143 = r1442;
               ctx.R4 = global::NTRModern.ARM9.Memory.Read32((uint)r143);
               ctx.R5 = global::NTRModern.ARM9.Memory.Read32((uint)(r143 + 4U));
               ctx.R6 = global::NTRModern.ARM9.Memory.Read32((uint)(r143 + 8U));
               ctx.R7 = global::NTRModern.ARM9.Memory.Read32((uint)(r143 + 12U));
               uint r1449 = ctx.R13;
               uint r1450 = r1449 + 20U;
               uint r1451 = global::NTRModern.ARM9.Memory.Read32((uint)(r143 + 16U));
               global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)r143, 5, false);
               ctx.R13 = r1450;
               // Charges the jump. Bit 0 of the popped value is passed as the mode flag.
               global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(r1451, (r1451 & 1U) != 0U);
               uint target = r1451 & 0xFFFFFFFEU;
               // With bit 0 cleared on both sides, a popped value equal to the entry return
               // address is a plain return. It breaks out to L43.
               if (target == returnAddress) break;
               // A popped value equal to one of this routine's branch targets resumes at that
               // label, so a stack value pointing back into the body re-enters it. L42 itself is
               // among the targets and repeats the epilogue.
               switch (target)
               {
               case 36176902u:
                  goto L1;
               case 36176904u:
                  goto L2;
               case 36176910u:
                  goto L3;
               case 36176922u:
                  goto L5;
               case 36176928u:
                  goto L6;
               case 36176952u:
                  goto L8;
               case 36176980u:
                  goto L10;
               case 36176998u:
                  goto L11;
               case 36177060u:
                  goto L16;
               case 36177076u:
                  goto L18;
               case 36177102u:
                  goto L20;
               case 36177130u:
                  goto L22;
               case 36177148u:
                  goto L23;
               case 36177202u:
                  goto L27;
               case 36177206u:
                  goto L28;
               case 36177254u:
                  goto L31;
               case 36177276u:
                  goto L32;
               case 36177284u:
                  goto L33;
               case 36177286u:
                  goto L34;
               case 36177294u:
                  goto L35;
               case 36177298u:
                  goto L36;
               case 36177330u:
                  goto L38;
               case 36177332u:
                  goto L39;
               case 36177336u:
                  goto L40;
               case 36177372u:
                  goto L42;
               default:
                  // A target inside this window that is not a listed label has no label to resume
                  // at, so JumpError is thrown with the routine name, the return site and the raw
                  // popped value.
                  if (target >= 36176862u && target < 36177400u)
                  {
                     throw global::LibRecomp.ARM9.Recomp.JumpError("OV1_FUN_022803DC", 36177374u, r1451);
                  }
                  // A target outside the window is handed to IndirectJump, then to TailJump along
                  // with the entry return address. R14 is captured before IndirectJump runs so
                  // that TailJump receives the value ctx.R14 held at that point.
                  uint savedReturn = ctx.R14;
                  global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, r1451);
                  global::LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, returnAddress);
                  goto L43;
               }
            }
            while (false);
            L43:
            uint r290 = ctx.CPSR;
            uint _0324 = r290 & 0xFFFFFFDFU;
            uint r293 = ctx.R14;
            ctx.WriteCPSR(_0324 | ((r293 & 1U) << 5), 255);
         }
      }
   }
}
