/*
 * Runs one guest routine against the RecompContext register set, charging cycle costs to
 * Scheduler.Cycles block by block. On entry it pushes a six-word frame. It calls FUN_020B0034 on
 * up to three values derived from the word at R0+40, then fills the two lowest frame slots as an
 * 8-byte buffer. A bit in the word returned by the second call picks one of two paths: the
 * FUN_020A4678/FUN_020A48D4 path, which returns 0, or the FUN_020A5B64 path, which returns that
 * call's result. Each call site can be re-entered through the pending-resume table. PopFrame's
 * return address decides between a normal return and a jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
             /// <summary>
             /// Takes its arguments in R0 and R13 and returns in R0, using ctx as the register
             /// file. All guest state lives in ctx, Memory and Scheduler, so the C# method has no
             /// parameters or return value of its own.
             /// </summary>
             public static void FUN_020A6EAC(RecompContext ctx)
             {
                 // Records entry at the routine's own address, which is the same value later
                 // passed to NoteBlock and HandleEvents.
                 Recomp.NoteEntry(34238124);
                 // The incoming link register with bit 0 cleared. At both exits the popped return
                 // address is compared against this to tell a plain return from a redirected one.
                 uint FUN_2a6eac_savedlr = ((uint)((uint)ctx.R14 & ~1u));
                 // When the runtime has a pending resume, each TakePendingResume probe is a
                 // call-site value; the first one that matches jumps straight to the label just
                 // after that call, skipping the prologue, because the frame is assumed to be
                 // already on the guest stack.
                 if (Recomp.HasPendingResume) {
                     if (Recomp.TakePendingResume(34238134)) { goto Recomp_call_ret_2a6ec6_0001; }
                     if (Recomp.TakePendingResume(34238146)) { goto Recomp_call_ret_2a6ed2_0001; }
                     if (Recomp.TakePendingResume(34238172)) { goto Recomp_call_ret_2a6eec_0004; }
                     if (Recomp.TakePendingResume(34238186)) { goto Recomp_call_ret_2a6ef6_0001; }
                     if (Recomp.TakePendingResume(34238194)) { goto Recomp_call_ret_2a6efa_0004; }
                     if (Recomp.TakePendingResume(34238208)) { goto Recomp_call_ret_2a6f06_000c; }
                     if (Recomp.TakePendingResume(34238212)) { goto Recomp_l_2a6f0a_000c; }
                     if (Recomp.TakePendingResume(34238214)) { goto Recomp_l_2a6f0c_000c; }
                     if (Recomp.TakePendingResume(34238228)) { goto Recomp_call_ret_2a6f1c_0005; }
                     if (Recomp.TakePendingResume(34238234)) { goto Recomp_call_ret_2a6f22_0001; }
                     if (Recomp.TakePendingResume(34238240)) { goto Recomp_call_ret_2a6f28_0004; }
                     if (Recomp.TakePendingResume(34238244)) { goto Recomp_l_2a6f72_0003; }
                     if (Recomp.TakePendingResume(34238252)) { goto Recomp_call_ret_2a6f50_0003; }
                     if (Recomp.TakePendingResume(34238260)) { goto Recomp_call_ret_2a6f54_0004; }
                 }
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238112, 5, true);
                 Recomp.NoteBlock(ctx, 34238124);
                 // Pending scheduler events are serviced only here at entry, not between the later
                 // calls.
                 if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34238124); }
                 // Reserves 24 bytes below R13 for six words: R2 to R6 at offsets 0 to 16 and R14
                 // at offset 20. PopFrame reads them back in the same layout.
                 uint FUN_2a6eac_stack_start = ((uint)((uint)ctx.R13 - 24));
                 Memory.Write32(FUN_2a6eac_stack_start, ctx.R2);
                 Memory.Write32(FUN_2a6eac_stack_start + 4, ctx.R3);
                 Memory.Write32(FUN_2a6eac_stack_start + 8, ctx.R4);
                 Memory.Write32(FUN_2a6eac_stack_start + 12, ctx.R5);
                 Memory.Write32(FUN_2a6eac_stack_start + 16, ctx.R6);
                 Memory.Write32(FUN_2a6eac_stack_start + 20, ctx.R14);
                 // The multi-word store is charged through SequentialSaving, which is subtracted
                 // here rather than added; PopFrame does the same for the load.
                 Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_2a6eac_stack_start, 6, true);
                 ctx.R13 = FUN_2a6eac_stack_start;
                 // A flag-setting add of zero, used as a move: R5 keeps the first argument for the
                 // whole routine and the flags reflect it.
                 ctx.R5 = FUN_020A6EAC_AddFlags(ctx, ctx.R0, 0);
                 // The word at R5+40 is passed to FUN_020B0034 three times, as that word plus 0,
                 // plus 1 and plus 2 (the second and third calls further on), each time with R0 =
                 // R5.
                 ctx.R1 = Loads.Word(((uint)((uint)ctx.R5 + 40)));
                 Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
                 // The return address is the call-site value plus one, so its low bit is set. Both
                 // calls here and the two after it share this pattern: ctx.R14, PushActiveCall,
                 // the call, PopActiveCall.
                 ctx.R14 = 34238135;
                 Recomp.PushActiveCall(34238134);
                 Funcs.FUN_020B0034(ctx);
                 Recomp.PopActiveCall();
                 // If the callee started an unwind and TryResumeAt does not claim this call site,
                 // the method returns at once and leaves the registers as the callee left them.
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238134)) { return;  }
                 Recomp_call_ret_2a6ec6_0001:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238112, 5, true) + CPUTiming.FetchCycles(34238144, 1, true);
                 ctx.R1 = Loads.Word(((uint)((uint)ctx.R5 + 40)));
                 // R6 keeps the first call's result; its word at +4 is read far below as the
                 // object passed to FUN_020A4678.
                 ctx.R6 = ctx.R0;
                 ctx.R0 = ctx.R5;
                 ctx.R1 = FUN_020A6EAC_AddFlags(ctx, ctx.R1, 1);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
                 ctx.R14 = 34238147;
                 Recomp.PushActiveCall(34238146);
                 Funcs.FUN_020B0034(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238146)) { return;  }
                 Recomp_call_ret_2a6ed2_0001:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238144, 10, true);
                 // R4 keeps the second call's result; the word it points to drives both the bit
                 // test below and the compare against 83886084.
                 ctx.R4 = ctx.R0;
                 Scheduler.Cycles += CPUTiming.ReadWordCycles(34238264);
                 ctx.R0 = 16777217;
                 // These two stores overwrite the saved-R2 and saved-R3 slots, turning them into
                 // the 8-byte buffer passed as R13. Because PopFrame reloads those slots, R2 and
                 // R3 come back holding the buffer contents, not the caller's values.
                 Memory.Write32(ctx.R13, ctx.R0);
                 ctx.R0 = 0;
                 Memory.Write32(((uint)((uint)ctx.R13 + 4)), ctx.R0);
                 ctx.R0 = 1;
                 // R0 becomes 1 << 26, so the AND tests bit 26 of the word at R4. If that bit is
                 // clear, control goes to the FUN_020A5B64 path at the end of the method.
                 ctx.R1 = Loads.Word(ctx.R4);
                 ctx.R0 = ((uint)((uint)ctx.R0 << 26));
                 ctx.Z = (ctx.R0 & ctx.R1) == 0;
                 if (ctx.Z) {
                     Scheduler.Cycles += CPUTiming.JumpCycles(34238244, true);
                     goto Recomp_l_2a6f72_0003;
                 }
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238144, 3, true);
                 // Asks FUN_020A532C about R5; its result decides whether the third FUN_020B0034
                 // call and FUN_020A4174 run.
                 ctx.R0 = FUN_020A6EAC_AddFlags(ctx, ctx.R5, 0);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
                 ctx.R14 = 34238173;
                 Recomp.PushActiveCall(34238172);
                 Funcs.FUN_020A532C(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238172)) { return;  }
                 Recomp_call_ret_2a6eec_0004:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238144, 2, true);
                 // Models a signed compare of R0 with 2; the branch is taken when Z is set or N
                 // differs from V, that is, when R0 <= 2 as a signed value. For R0 = 1, the
                 // difference is 0xFFFFFFFF, so N is true and V is false, and the branch is taken.
                 // For R0 = 3, the difference is 1, so all flags are clear and execution falls
                 // through.
                 uint FUN_2a6eec_difference = ctx.R0 - 2u;
                 ctx.N = (int)FUN_2a6eec_difference < 0;
                 ctx.Z = FUN_2a6eec_difference == 0;
                 ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ FUN_2a6eec_difference)) < 0;
                 if (ctx.Z || ctx.N != ctx.V) {
                     Scheduler.Cycles += CPUTiming.JumpCycles(34238194, true);
                     goto Recomp_call_ret_2a6efa_0004;
                 }
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238176, 5, true);
                 ctx.R1 = Loads.Word(((uint)((uint)ctx.R5 + 40)));
                 ctx.R0 = ctx.R5;
                 ctx.R1 = FUN_020A6EAC_AddFlags(ctx, ctx.R1, 2);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
                 ctx.R14 = 34238187;
                 Recomp.PushActiveCall(34238186);
                 Funcs.FUN_020B0034(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238186)) { return;  }
                 Recomp_call_ret_2a6ef6_0001:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238176, 4, true);
                 // The third result becomes R1 while R0 points at the stack buffer, so
                 // FUN_020A4174 receives the buffer and that value.
                 ctx.R1 = FUN_020A6EAC_AddFlags(ctx, ctx.R0, 0);
                 ctx.R0 = ctx.R13;
                 Scheduler.Cycles += CPUTiming.JumpCycles(34226548, true);
                 ctx.R14 = 34238195;
                 Recomp.PushActiveCall(34238194);
                 Funcs.FUN_020A4174(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238194)) { return;  }
                 Recomp_call_ret_2a6efa_0004:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238176, 4, true);
                 // If the word at R4 equals 83886084, R1 becomes FUN_020189D8 applied to the word
                 // at R4+4; otherwise the label at 145 loads R1 directly from R4+4. Both paths
                 // meet at the next label.
                 ctx.R1 = Loads.Word(ctx.R4);
                 Scheduler.Cycles += CPUTiming.ReadWordCycles(34238268);
                 ctx.R0 = 83886084;
                 uint FUN_2a6efa_difference = ctx.R1 - ctx.R0;
                 ctx.N = (int)FUN_2a6efa_difference < 0;
                 ctx.Z = FUN_2a6efa_difference == 0;
                 ctx.C = ctx.R1 >= ctx.R0;
                 ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ FUN_2a6efa_difference)) < 0;
                 if (!ctx.Z) {
                     Scheduler.Cycles += CPUTiming.JumpCycles(34238212, true);
                     goto Recomp_l_2a6f0a_000c;
                 }
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238176, 3, true);
                 ctx.R0 = Loads.Word(((uint)((uint)ctx.R4 + 4)));
                 Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
                 ctx.R14 = 34238209;
                 Recomp.PushActiveCall(34238208);
                 Funcs.FUN_020189D8(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238208)) { return;  }
                 Recomp_call_ret_2a6f06_000c:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238208, 2, true);
                 ctx.R1 = ctx.R0;
                 Scheduler.Cycles += CPUTiming.JumpCycles(34238214, true);
                 goto Recomp_l_2a6f0c_000c;
                 Recomp_l_2a6f0a_000c:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238208, 1, true);
                 ctx.R1 = Loads.Word(((uint)((uint)ctx.R4 + 4)));
                 Recomp_l_2a6f0c_000c:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238208, 7, true);
                 // R5 is reloaded from the word at R6+4 and no longer holds the first argument.
                 // FUN_020A4678 gets R0 = that word + 24, R1 from above and R2 = the buffer
                 // address.
                 ctx.R5 = Loads.Word(((uint)((uint)ctx.R6 + 4)));
                 ctx.R4 = ctx.R13;
                 ctx.R0 = ctx.R5;
                 ctx.R0 = ((uint)((uint)ctx.R0 + 24));
                 ctx.R2 = FUN_020A6EAC_AddFlags(ctx, ctx.R4, 0);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34227832, true);
                 ctx.R14 = 34238229;
                 Recomp.PushActiveCall(34238228);
                 Funcs.FUN_020A4678(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238228)) { return;  }
                 Recomp_call_ret_2a6f1c_0005:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238208, 3, true);
                 // FUN_020A48D4 is then called on the object from R6+4, and FUN_020A414C on the
                 // buffer.
                 ctx.R0 = FUN_020A6EAC_AddFlags(ctx, ctx.R5, 0);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34228436, true);
                 ctx.R14 = 34238235;
                 Recomp.PushActiveCall(34238234);
                 Funcs.FUN_020A48D4(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238234)) { return;  }
                 Recomp_call_ret_2a6f22_0001:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238208, 3, true);
                 ctx.R0 = FUN_020A6EAC_AddFlags(ctx, ctx.R4, 0);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
                 ctx.R14 = 34238241;
                 Recomp.PushActiveCall(34238240);
                 Funcs.FUN_020A414C(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238240)) { return;  }
                 Recomp_call_ret_2a6f28_0004:
                 Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34238240, 2, true);
                 // This path ends with R0 = 0 and Z set, regardless of the callees' results.
                 ctx.N = false;
                 ctx.Z = true;
                 ctx.R0 = 0;
                 uint FUN_2a6f30_return = FUN_020A6EAC_PopFrame(ctx);
                 // If the popped address, ignoring bit 0, differs from the saved link register,
                 // the stack held a different return target. Four of these targets are labels in
                 // this method and are taken with goto.
                 if ((FUN_2a6f30_return & ~1u) != FUN_2a6eac_savedlr) {
                     switch (FUN_2a6f30_return & ~1u) {
                         case 34238194: goto Recomp_call_ret_2a6efa_0004;
                         case 34238212: goto Recomp_l_2a6f0a_000c;
                         case 34238214: goto Recomp_l_2a6f0c_000c;
                         case 34238244: goto Recomp_l_2a6f72_0003;
                     }
                     // A target in the 150-value window starting at 34238126 that is not one of
                     // the four handled labels raises JumpError. Because the subtraction is
                     // unsigned, any address below the window wraps to a large value and skips
                     // this throw.
                     if (((uint)((uint)FUN_2a6f30_return & ~1u) - 34238126u) < 150u) {
                         throw Recomp.JumpError("FUN_020A6EAC", 34238242, FUN_2a6f30_return);
                     }
                     // ctx.R14 is captured before IndirectJump runs the target, and TailJump then
                     // receives it together with the entry link register.
                     uint rs_resume = ctx.R14;
                     Recomp.IndirectJump(ctx, FUN_2a6f30_return);
                     Recomp.TailJump(ctx, rs_resume, FUN_2a6eac_savedlr);
                 }
                 // Bit 5 of CPSR is replaced with bit 0 of the popped return address, so the state
                 // bit ends up matching the return address.
                 ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u) | ((FUN_2a6f30_return & 1u) << 5), 255);
                 return;
                 // Reached when bit 26 was clear. FUN_020A5B64 is called with R0 = R5, the first
                 // argument, and R1 = 34640878.
                 Recomp_l_2a6f72_0003:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238240, 4, true);
                 Scheduler.Cycles += CPUTiming.ReadWordCycles(34238272);
                 ctx.R1 = 34640878;
                 ctx.R0 = FUN_020A6EAC_AddFlags(ctx, ctx.R5, 0);
                 Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
                 ctx.R14 = 34238253;
                 Recomp.PushActiveCall(34238252);
                 Funcs.FUN_020A5B64(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238252)) { return;  }
                 Recomp_call_ret_2a6f50_0003:
                 Scheduler.Cycles += CPUTiming.FetchCycles(34238240, 4, true);
                 ctx.R4 = FUN_020A6EAC_AddFlags(ctx, ctx.R0, 0);
                 ctx.R0 = ctx.R13;
                 Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
                 ctx.R14 = 34238261;
                 Recomp.PushActiveCall(34238260);
                 Funcs.FUN_020A414C(ctx);
                 Recomp.PopActiveCall();
                 if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238260)) { return;  }
                 Recomp_call_ret_2a6f54_0004:
                 Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34238240, 2, true);
                 ctx.R0 = FUN_020A6EAC_AddFlags(ctx, ctx.R4, 0);
                 uint FUN_2a6f68_return = FUN_020A6EAC_PopFrame(ctx);
                 if ((FUN_2a6f68_return & ~1u) != FUN_2a6eac_savedlr) {
                     switch (FUN_2a6f68_return & ~1u) {
                         case 34238194: goto Recomp_call_ret_2a6efa_0004;
                         case 34238212: goto Recomp_l_2a6f0a_000c;
                         case 34238214: goto Recomp_l_2a6f0c_000c;
                         case 34238244: goto Recomp_l_2a6f72_0003;
                     }
                     if (((uint)((uint)FUN_2a6f68_return & ~1u) - 34238126u) < 150u) {
                         throw Recomp.JumpError("FUN_020A6EAC", 34238262, FUN_2a6f68_return);
                     }
                     uint rs_resume = ctx.R14;
                     Recomp.IndirectJump(ctx, FUN_2a6f68_return);
                     Recomp.TailJump(ctx, rs_resume, FUN_2a6eac_savedlr);
                 }
                 // Same exit handling as the first path, including the bit-0-to-bit-5 state
                 // update.
                 ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u) | ((FUN_2a6f68_return & 1u) << 5), 255);
             }

             /// <summary>
             /// Adds two words as ARM does with flags. For example, 0x7FFFFFFF + 1 gives 0x80000000
             /// with N and V set and C and Z clear, while 0xFFFFFFFF + 0 gives 0xFFFFFFFF with only
             /// N set.
             /// </summary>
             private static uint FUN_020A6EAC_AddFlags(RecompContext ctx, uint left, uint right)
             {
                 uint sum = left + right;
                 ctx.N = (int)sum < 0;
                 ctx.Z = sum == 0;
                 // Unsigned carry-out is detected by the wrapped sum being smaller than left. For
                 // example, 0xFFFFFFFF + 1 gives 0, which is less than left, so C is set.
                 ctx.C = sum < left;
                 // Signed overflow happens only when both operands differ in sign from the sum.
                 // For 0xFFFFFFFF + 1, right ^ sum = 1 is non-negative, so V stays clear.
                 ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                 return sum;
             }

             /// <summary>
             /// Reverses the entry push: it restores R2 to R6 from the frame at R13 and returns the
             /// word from offset 20 as the return address, which the caller compares against the
             /// entry link register.
             /// </summary>
             private static uint FUN_020A6EAC_PopFrame(RecompContext ctx)
             {
                 uint stackStart = ctx.R13;
                 ctx.R2 = Memory.Read32(stackStart);
                 ctx.R3 = Memory.Read32(stackStart + 4);
                 ctx.R4 = Memory.Read32(stackStart + 8);
                 ctx.R5 = Memory.Read32(stackStart + 12);
                 ctx.R6 = Memory.Read32(stackStart + 16);
                 uint returnAddress = Memory.Read32(stackStart + 20);
                 Scheduler.Cycles -= CPUTiming.SequentialSaving(stackStart, 6, false);
                 // Raising R13 by 24 releases the frame, including the 8-byte buffer held in its
                 // first two slots.
                 ctx.R13 = stackStart + 24;
                 // The jump cost is charged with a flag taken from bit 0 of the return address,
                 // the same bit the caller writes into CPSR bit 5.
                 Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                 return returnAddress;
             }
        }
    }
}
