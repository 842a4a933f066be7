/*
 * Three routines run ARM9 Thumb code against a shared register context (`ctx`), emulated memory
 * and the scheduler's cycle counter. FUN_0203B1CC gets an object address from FUN_02026998 and, if
 * it is nonzero, calls a chain of helpers, fills fields at fixed offsets from that address and
 * returns 0. FUN_0203B2AC copies eight bytes, one halfword at a time. FUN_0203B2C0 builds a
 * 16-byte stack record, passes it to FUN_02032D04, turns the result into 0 or 1 for FUN_0205E4B4
 * and returns 0. Each call site pushes its own address, so a pending resume can jump straight to
 * the label after that call.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

public static partial class Funcs
{
  public static partial class Original
  {
    
    /// <summary>
    /// Keeps the object address in R5. R4 = 7 &lt;&lt; 6 = 0x1C0, and each field offset is R4 minus
    /// a constant, so 0x1C0 - 0x1C gives 0x1A4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void FUN_0203B1CC(RecompContext ctx) // Function at 0x0203B1CC, Size: 224 bytes 
    {
      Recomp.NoteEntry(0x203B1CC);
      // Bit 0 is cleared, so a link value of 0x0203B1D3 gives 0x0203B1D2; the epilogue compares
      // the popped return address with this to detect a plain return.
      uint return_target = (ctx.R14 & 0xFFFFFFFEu);
      if (Recomp.HasPendingResume)
      {
        // Each key is the address of one call site here; a match jumps to the label after that
        // call and skips the prologue, so the registers and stack frame must already hold the
        // interrupted run's state.
        if (Recomp.TakePendingResume(0x203B1D2)) goto L0;
        else if (Recomp.TakePendingResume(0x203B1D8)) goto L1;
        else if (Recomp.TakePendingResume(0x203B1DE)) goto L2;
        else if (Recomp.TakePendingResume(0x203B1F0)) goto L3;
        else if (Recomp.TakePendingResume(0x203B1F8)) goto L4;
        else if (Recomp.TakePendingResume(0x203B208)) goto L5;
        else if (Recomp.TakePendingResume(0x203B21A)) goto L6;
        else if (Recomp.TakePendingResume(0x203B226)) goto L7;
        else if (Recomp.TakePendingResume(0x203B23A)) goto L8;
        else if (Recomp.TakePendingResume(0x203B242)) goto L9;
        else if (Recomp.TakePendingResume(0x203B262)) goto L10;
        else if (Recomp.TakePendingResume(0x203B292)) goto L11;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1C0, 3, true);
      Recomp.NoteBlock(ctx, 0x203B1CC);
      // Pending scheduler events run only once the accumulated cycles reach NextEvent, and only
      // after this block's fetch cost has been charged.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B1CC);
      uint old_r13_86 = ctx.R13;
      uint new_r13_86 = (ctx.R13 - 0x18u);
      // R3–R7 and R14 go into six ascending words below the old R13; the epilogue reads them back
      // from the same offsets, so the two layouts must stay in step.
      Memory.Write32((uint)(new_r13_86), ctx.R3);
      Memory.Write32((uint)(new_r13_86 + 0x4u), ctx.R4);
      Memory.Write32((uint)(new_r13_86 + 0x8u), ctx.R5);
      Memory.Write32((uint)(new_r13_86 + 0xCu), ctx.R6);
      Memory.Write32((uint)(new_r13_86 + 0x10u), ctx.R7);
      Memory.Write32((uint)(new_r13_86 + 0x14u), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(new_r13_86, 6, true);
      // R13 is lowered only after the stores, which address the frame through the precomputed
      // new_r13_86.
      ctx.R13 = (ctx.R13 - 0x18u);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
      // The link value is the call-site address with bit 0 set, and PushActiveCall and the resume
      // keys use that same address without the bit.
      ctx.R14 = 0x203B1D3u;
      Recomp.PushActiveCall(0x203B1D2);
      Funcs.FUN_020A532C(ctx);
      Recomp.PopActiveCall();
      // If an unwind is under way and this call site is not where it resumes, the method returns
      // at once; otherwise execution continues at the label below.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B1D2)) return;
    L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1C0, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B298);
      ctx.R0 = 0xFFFFFE40u;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
      ctx.R14 = 0x203B1D9u;
      Recomp.PushActiveCall(0x203B1D8);
      Funcs.FUN_02026998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B1D8)) return;
    L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1C0, 3, true);
      uint r0_75 = ctx.R0;
      uint r1_281 = 0u;
      uint r12 = (r0_75 + r1_281);
      // Adding zero copies R0 unchanged and always clears C and V, while N and Z follow the value.
      ctx.N = (int)(r12) < 0; ctx.Z = r12 == 0u; ctx.C = (r12 < r0_75); ctx.V = (int)(((r0_75 ^ r12) & (r1_281 ^ r12))) < 0;
      ctx.R5 = r12;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
      ctx.R14 = 0x203B1DF;
      Recomp.PushActiveCall(0x203B1DE);
      Funcs.FUN_02026E04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B1DE)) return;
    L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1C0, 1, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1E0, 6, true);
      ctx.R4 = 0x7u;
      ctx.R4 = (ctx.R4 << (int)(0x6u));
      ctx.R1 = 0x1u;
      // Writes 0x1C0 and 1 into the first two words at FUN_02026E04's returned address; that
      // address stays in R0 and R1 stays 1 for the FUN_0205EF00 call.
      Memory.Write32((uint)(ctx.R0), ctx.R4);
      Memory.Write32((uint)(ctx.R0 + 0x4u), ctx.R1);
      uint r0_115 = ctx.R5;
      uint r1_350 = 0u;
      uint r12_2 = (r0_115 - r1_350);
      ctx.N = (int)(r12_2) < 0; ctx.Z = r12_2 == 0u; ctx.C = (r0_115 >= r1_350); ctx.V = (int)(((r0_115 ^ r1_350) & (r0_115 ^ r12_2))) < 0;
      // Z is set when FUN_02026998 returned 0, and the method then jumps to the epilogue and
      // returns 0; the two writes above have already happened by then.
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x203B292, true); goto L11; }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1E0, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x205EF00, true);
      ctx.R14 = 0x203B1F1u;
      Recomp.PushActiveCall(0x203B1F0);
      Funcs.FUN_0205EF00(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B1F0)) return;
    L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1E0, 4, true);
      // R6 keeps FUN_0205EF00's result; it is later passed as R1 to FUN_0202E420 and as R0 to
      // FUN_020339F4.
      ctx.R6 = ctx.R0;
      uint r0_150 = ctx.R5;
      uint r1_392 = 0u;
      uint r14 = (r0_150 + r1_392);
      ctx.N = (int)(r14) < 0; ctx.Z = r14 == 0u; ctx.C = (r14 < r0_150); ctx.V = (int)(((r0_150 ^ r14) & (r1_392 ^ r14))) < 0;
      ctx.R0 = r14;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x202F99C, true);
      ctx.R14 = 0x203B1F9u;
      Recomp.PushActiveCall(0x203B1F8);
      Funcs.FUN_0202F99C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B1F8)) return;
    L4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B1E0, 4, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B200, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B29C);
      ctx.R0 = 0x20FC4ACu;
      ctx.R7 = 0x0u;
      // Constants go to R5+0 and R5+0x18. R7 is cleared here and stored later at offset 0x1BC.
      Memory.Write32((uint)(ctx.R5), ctx.R0);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B2A0);
      ctx.R0 = 0x20FC4D8u;
      Memory.Write32((uint)(ctx.R5 + 0x18u), ctx.R0);
      uint r1_436 = 0u;
      ctx.N = (int)(r1_436) < 0; ctx.Z = r1_436 == 0u;
      ctx.R0 = r1_436;
      // This is the only call here whose jump cost passes false for the mode flag.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20281F0, false);
      ctx.R14 = 0x203B209u;
      Recomp.PushActiveCall(0x203B208);
      Funcs.FUN_020281F0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B208)) return;
    L5:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B200, 9, true);
      ctx.R1 = ctx.R4;
      ctx.R1 = (ctx.R1 - 0x1Cu);
      // FUN_020281F0, called with R0 = 0, returns a value that is stored at R5+0x1A4 and then read
      // back as R0 for FUN_02034EB0, with R1 = 0.
      Memory.Write32((uint)(ctx.R5 + ctx.R1), ctx.R0);
      ctx.R0 = ctx.R4;
      uint r0_247 = ctx.R0;
      uint r1_476 = 0x1Cu;
      uint r2_277 = (r0_247 - r1_476);
      // Only C and V are written here; N and Z come from the move of 0 into R1 below.
      ctx.C = (r0_247 >= r1_476); ctx.V = (int)(((r0_247 ^ r1_476) & (r0_247 ^ r2_277))) < 0;
      ctx.R0 = r2_277;
      ctx.R0 = Loads.Word((uint)(ctx.R5 + ctx.R0));
      uint r1_484 = 0u;
      ctx.N = (int)(r1_484) < 0; ctx.Z = r1_484 == 0u;
      ctx.R1 = r1_484;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2034EB0, true);
      ctx.R14 = 0x203B21Bu;
      Recomp.PushActiveCall(0x203B21A);
      Funcs.FUN_02034EB0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B21A)) return;
    L6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B200, 3, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B220, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B2A4);
      // FUN_0202E420 receives R0 = this constant, R1 = R6, and R2 = R3 = 0.
      ctx.R0 = 0x20FC3ECu;
      uint r0_320 = ctx.R6;
      uint r1_535 = 0u;
      uint r13 = (r0_320 + r1_535);
      ctx.C = (r13 < r0_320); ctx.V = (int)(((r0_320 ^ r13) & (r1_535 ^ r13))) < 0;
      ctx.R1 = r13;
      ctx.R2 = 0u;
      uint r3_217 = 0u;
      ctx.N = (int)(r3_217) < 0; ctx.Z = r3_217 == 0u;
      ctx.R3 = r3_217;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x202E420, true);
      ctx.R14 = 0x203B227u;
      Recomp.PushActiveCall(0x203B226);
      Funcs.FUN_0202E420(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B226)) return;
    L7:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B220, 10, true);
      ctx.R1 = ctx.R4;
      ctx.R1 = (ctx.R1 - 0x18u);
      // The result is stored at R5+0x1A8 (0x1C0 - 0x18) and loaded back into R1, so FUN_0202FB38
      // receives R0 = R5, that value, and R2 = 0.
      Memory.Write32((uint)(ctx.R5 + ctx.R1), ctx.R0);
      ctx.R1 = ctx.R4;
      ctx.R1 = (ctx.R1 - 0x18u);
      ctx.R1 = Loads.Word((uint)(ctx.R5 + ctx.R1));
      uint r0_384 = ctx.R5;
      uint r1_747 = 0u;
      uint r0_387 = (r0_384 + r1_747);
      ctx.C = (r0_387 < r0_384); ctx.V = (int)(((r0_384 ^ r0_387) & (r1_747 ^ r0_387))) < 0;
      ctx.R0 = r0_387;
      uint r2_360 = 0u;
      ctx.N = (int)(r2_360) < 0; ctx.Z = r2_360 == 0u;
      ctx.R2 = r2_360;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x202FB38, true);
      ctx.R14 = 0x203B23Bu;
      Recomp.PushActiveCall(0x203B23A);
      Funcs.FUN_0202FB38(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B23A)) return;
    L8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B220, 3, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B240, 1, true);
      uint r0_412 = ctx.R6;
      uint r1_827 = 0u;
      uint r0_415 = (r0_412 + r1_827);
      ctx.C = (r0_415 < r0_412); ctx.V = (int)(((r0_412 ^ r0_415) & (r1_827 ^ r0_415))) < 0;
      // FUN_020339F4 receives R6 and 0.
      ctx.R0 = r0_415;
      uint r1_830 = 0u;
      ctx.N = (int)(r1_830) < 0; ctx.Z = r1_830 == 0u;
      ctx.R1 = r1_830;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20339F4, true);
      ctx.R14 = 0x203B243u;
      Recomp.PushActiveCall(0x203B242);
      Funcs.FUN_020339F4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B242)) return;
    L9:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B240, 15, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B260, 1, true);
      ctx.R0 = ctx.R4;
      ctx.R0 = (ctx.R0 - 0x60u);
      ctx.R1 = (ctx.R5 + ctx.R0);
      ctx.R0 = ctx.R4;
      ctx.R0 = (ctx.R0 - 0x10u);
      // R5+0x160 (0x1C0 - 0x60) is stored at R5+0x1B0 (0x1C0 - 0x10), so the object holds a
      // pointer into its own body.
      Memory.Write32((uint)(ctx.R5 + ctx.R0), ctx.R1);
      ctx.R0 = ctx.R4;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B2A8);
      ctx.R1 = 0x219C9ACu;
      ctx.R0 = (ctx.R0 - 0x14u);
      // The constant goes to R5+0x1AC (0x1C0 - 0x14), and the flag updates below read it back from
      // there.
      Memory.Write32((uint)(ctx.R5 + ctx.R0), ctx.R1);
      ctx.R0 = ctx.R4;
      ctx.R0 = (ctx.R0 - 0xCu);
      ctx.R0 = (ctx.R5 + ctx.R0);
      uint r1_827_2 = ctx.R1;
      uint r2_347 = 0x18u;
      uint r13_2 = (r1_827_2 + r2_347);
      ctx.N = (int)(r13_2) < 0; ctx.Z = r13_2 == 0u; ctx.C = (r13_2 < r1_827_2); ctx.V = (int)(((r1_827_2 ^ r13_2) & (r2_347 ^ r13_2))) < 0;
      // FUN_0203B2AC receives R0 = R5+0x1B4 (0x1C0 - 0xC) and R1 = 0x219C9AC + 0x18 = 0x219C9C4,
      // so eight bytes are copied into offsets 0x1B4 to 0x1BB.
      ctx.R1 = r13_2;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x203B2AC, true);
      ctx.R14 = 0x203B263u;
      Recomp.PushActiveCall(0x203B262);
      Funcs.FUN_0203B2AC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B262)) return;
    L10:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B260, 15, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B280, 9, true);
      ctx.R0 = (ctx.R4 - 0x4u);
      // R0 = 0x1C0 - 4 = 0x1BC; R7, set to 0 before the FUN_020281F0 call, is stored there.
      Memory.Write32((uint)(ctx.R5 + ctx.R0), ctx.R7);
      ctx.R0 = ctx.R4;
      ctx.R0 = (ctx.R0 - 0x14u);
      ctx.R2 = Loads.Word((uint)(ctx.R5 + ctx.R0));
      ctx.R0 = 0x8u;
      ctx.R2 = (ctx.R2 + 0x44u);
      // The pointer at R5+0x1AC plus 0x44 + 4 addresses a halfword at pointer+0x48; bit 0x8 is
      // ORed in and the other bits keep their values.
      ctx.R1 = Loads.Halfword((uint)(ctx.R2 + 0x4u));
      // R4 becomes 0x1AC and is used as the offset to reload the same pointer.
      ctx.R4 = (ctx.R4 - 0x14u);
      ctx.R0 = (ctx.R0 | ctx.R1);
      Memory.Write16((uint)(ctx.R2 + 0x4u), (ushort)(ctx.R0));
      ctx.R2 = Loads.Word((uint)(ctx.R5 + ctx.R4));
      ctx.R2 = (ctx.R2 + 0x44u);
      ctx.R0 = ctx.R2;
      ctx.R0 = (ctx.R0 + 0x94u);
      ctx.R1 = Loads.Halfword((uint)(ctx.R0));
      ctx.R0 = 0x80u;
      ctx.R2 = (ctx.R2 + 0x94u);
      ctx.R0 = (ctx.R0 | ctx.R1);
      // Same read-modify-write on the halfword at pointer+0x44+0x94 = pointer+0xD8, setting bit
      // 0x80.
      Memory.Write16((uint)(ctx.R2), (ushort)(ctx.R0));
      uint r0_907 = ctx.R5;
      uint r1_961 = 0u;
      uint r0_910 = (r0_907 + r1_961);
      ctx.C = (r0_910 < r0_907); ctx.V = (int)(((r0_907 ^ r0_910) & (r1_961 ^ r0_910))) < 0;
      ctx.R0 = r0_910;
      uint r1_964 = 0x3u;
      ctx.N = (int)(r1_964) < 0; ctx.Z = r1_964 == 0u;
      // FUN_02033A48 receives R5 and 3, and execution then falls into the epilogue.
      ctx.R1 = r1_964;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2033A48, true);
      ctx.R14 = 0x203B293u;
      Recomp.PushActiveCall(0x203B292);
      Funcs.FUN_02033A48(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B292)) return;
    L11:
      uint tmp_55;
      // The epilogue sets R0 = 0, restores R3–R7 from the entry frame and raises R13 by 0x18;
      // tmp_55 is the saved R14. It loops again only when the popped address is 0x203B292, this
      // epilogue's own address.
      for (;;) {
        Scheduler.Cycles += 1L;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x203B280, 2, true);
        uint r0_953 = 0x0u;
        ctx.N = (int)(r0_953) < 0; ctx.Z = r0_953 == 0u;
        ctx.R0 = r0_953;
        uint r13_15 = ctx.R13;
        uint r15_44 = r13_15;
        ctx.R3 = Memory.Read32((uint)(r15_44));
        ctx.R4 = Memory.Read32((uint)(r15_44 + 0x4u));
        ctx.R5 = Memory.Read32((uint)(r15_44 + 0x8u));
        ctx.R6 = Memory.Read32((uint)(r15_44 + 0xCu));
        ctx.R7 = Memory.Read32((uint)(r15_44 + 0x10u));
        tmp_55 = Memory.Read32((uint)(r15_44 + 0x14u));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r15_44, 6, false);
        ctx.R13 = (r13_15 + 0x18u);
        Scheduler.Cycles += CPUTiming.JumpCycles((uint)tmp_55, ((tmp_55) & (0x1u)) != 0u);
        // A popped address equal to return_target ends the call normally.
        if ((tmp_55 & ~0x1u) == (return_target)) break;
        if ((tmp_55 & ~0x1u) == 0x203B292) continue;
        uint old_r14_20 = ctx.R14;
        // Unsigned subtraction makes addresses below 0x203B1CE wrap to large values, so one
        // compare covers 0x203B1CE through 0x203B2AB (0x203B1CE + 222 = 0x203B2AC); any other
        // target inside this body throws.
        if ((tmp_55 & ~0x1u) - 0x203B1CEu < 222u) {
          throw Recomp.JumpError("FUN_0203B1CC", 0x203B294, tmp_55);
        }
        // Any other target is run through IndirectJump, then TailJump with the R14 value from
        // before that jump and with return_target, and the loop ends.
        Recomp.IndirectJump(ctx, (uint)tmp_55);
        Recomp.TailJump(ctx, old_r14_20, return_target);
        break;
      }
      // Set the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes in the
      // state its return address encodes.
      ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmp_55 & 0x00000001u) << 5)), 0xFF);
    }

    /// <summary>
    /// Leaf routine with no stack frame: it copies four halfwords from [R1] to [R0] and clobbers R1
    /// and R2. FUN_0203B1CC uses it to copy eight bytes from 0x219C9C4 to its object's offset
    /// 0x1B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void FUN_0203B2AC(RecompContext ctx) // Function at 0x0203B2AC, Size: 20 bytes 
    {
      Recomp.NoteEntry(0x203B2AC);
      uint return_target = (ctx.R14 & 0xFFFFFFFEu);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2A0, 9, true);
      Recomp.NoteBlock(ctx, 0x203B2AC);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B2AC);
      ctx.R2 = Loads.Halfword((uint)(ctx.R1));
      Memory.Write16((uint)(ctx.R0), (ushort)(ctx.R2));
      ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 0x2u));
      Memory.Write16((uint)(ctx.R0 + 0x2u), (ushort)(ctx.R2));
      ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 0x4u));
      // Both remaining halfwords are loaded before either is stored, and R1 is overwritten by its
      // own load, so the source pointer is lost after this.
      ctx.R1 = Loads.Halfword((uint)(ctx.R1 + 0x6u));
      Memory.Write16((uint)(ctx.R0 + 0x4u), (ushort)(ctx.R2));
      Memory.Write16((uint)(ctx.R0 + 0x6u), (ushort)(ctx.R1));
      uint old_r14_4 = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles((uint)old_r14_4, ((old_r14_4) & (0x1u)) != 0u);
      // There is no frame to pop, so the return check uses R14; the body range is 0x203B2AE + 16,
      // giving 0x203B2AE through 0x203B2BD.
      if ((old_r14_4 & ~0x1u) != (return_target)) {
        if ((old_r14_4 & ~0x1u) - 0x203B2AEu < 16u) {
          throw Recomp.JumpError("FUN_0203B2AC", 0x203B2BC, old_r14_4);
        }
        uint old_r14_19 = ctx.R14;
        Recomp.IndirectJump(ctx, (uint)old_r14_4);
        Recomp.TailJump(ctx, old_r14_19, return_target);
      }
      // The Thumb bit comes from R14, because this routine never moves its return address onto the
      // stack.
      ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 0x00000001u) << 5)), 0xFF);
    }

    /// <summary>
    /// Takes its argument in R0 and always returns R0 = 0. In between, a 16-byte stack record with
    /// the fields {FUN_020A532C result, argument, result, argument} is passed to FUN_02032D04, and
    /// that result decides whether FUN_0205E4B4 receives 0 or 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
    public static void FUN_0203B2C0(RecompContext ctx) // Function at 0x0203B2C0, Size: 80 bytes 
    {
      Recomp.NoteEntry(0x203B2C0);
      uint return_target = (ctx.R14 & 0xFFFFFFFEu);
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x203B2CA)) goto L0;
        else if (Recomp.TakePendingResume(0x203B2DE)) goto L1;
        else if (Recomp.TakePendingResume(0x203B2E4)) goto L2;
        else if (Recomp.TakePendingResume(0x203B2EA)) goto L3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2C0, 5, true);
      Recomp.NoteBlock(ctx, 0x203B2C0);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B2C0);
      uint old_r13_10 = ctx.R13;
      uint new_r13_10 = (ctx.R13 - 0x8u);
      Memory.Write32((uint)(new_r13_10), ctx.R4);
      Memory.Write32((uint)(new_r13_10 + 0x4u), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(new_r13_10, 2, true);
      ctx.R13 = (ctx.R13 - 0x8u);
      // After R4 and R14 are pushed, a further 0x10 bytes are reserved for the record, giving a
      // frame of 0x18 bytes in total.
      ctx.R13 = (ctx.R13 - 0x10u);
      uint r0_7 = ctx.R0;
      uint r1_18 = 0u;
      uint r4 = (r0_7 + r1_18);
      ctx.N = (int)(r4) < 0; ctx.Z = r4 == 0u; ctx.C = (r4 < r0_7); ctx.V = (int)(((r0_7 ^ r4) & (r1_18 ^ r4))) < 0;
      // R4 keeps the argument across the FUN_020A532C call.
      ctx.R4 = r4;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
      ctx.R14 = 0x203B2CBu;
      Recomp.PushActiveCall(0x203B2CA);
      Funcs.FUN_020A532C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B2CA)) return;
    L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2C0, 10, true);
      ctx.R1 = ctx.R13;
      Memory.Write32((uint)(ctx.R13 + 0x8u), ctx.R0);
      Memory.Write32((uint)(ctx.R13), ctx.R0);
      uint r1_26 = (ctx.R1);
      uint r0_11 = 0x0u;
      uint r0_12 = (r1_26 + r0_11);
      ctx.C = (r0_12 < r1_26); ctx.V = (int)(((r1_26 ^ r0_12) & (r0_11 ^ r0_12))) < 0;
      ctx.R0 = r0_12;
      ctx.R1 = 0x0u;
      Memory.Write32((uint)(ctx.R13 + 0xC), ctx.R4);
      // Record layout: sp+0 and sp+8 hold FUN_020A532C's result, and sp+4 and sp+0xC hold the
      // argument.
      Memory.Write32((uint)(ctx.R13 + 0x4u), ctx.R4);
      uint r4_15 = 0x0u;
      ctx.N = (int)(r4_15) < 0; ctx.Z = r4_15 == 0u;
      // R0 already equals R13, the record's address, and R1 = 0; R4 is cleared so it can serve as
      // the flag below.
      ctx.R4 = r4_15;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
      ctx.R14 = 0x203B2DFu;
      Recomp.PushActiveCall(0x203B2DE);
      Funcs.FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B2DE)) return;
    L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2C0, 1, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2E0, 1, true);
      uint r0_25 = ctx.R0;
      ctx.Z = r0_25 == 0u;
      // A zero result leaves R4 = 0 and only charges the branch cost; a nonzero result such as 5
      // sets R4 = 1.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203B2E4, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2E0, 1, true);
        ctx.R4 = 0x1u;
      }
    L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2E0, 3, true);
      uint r0_32 = ctx.R4;
      uint r1_42 = 0u;
      uint r0_33 = (r0_32 + r1_42);
      ctx.N = (int)(r0_33) < 0; ctx.Z = r0_33 == 0u; ctx.C = (r0_33 < r0_32); ctx.V = (int)(((r0_32 ^ r0_33) & (r1_42 ^ r0_33))) < 0;
      ctx.R0 = r0_33;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x205E4B4, true);
      ctx.R14 = 0x203B2EBu;
      Recomp.PushActiveCall(0x203B2EA);
      Funcs.FUN_0205E4B4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B2EA)) return;
    L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203B2E0, 3, true) + 1L;
      uint r0_40 = 0x0u;
      ctx.N = (int)(r0_40) < 0; ctx.Z = r0_40 == 0u;
      ctx.R0 = r0_40;
      // The 0x10 bytes of locals are released first, so the pop reads R4 and the return address
      // from where the prologue stored them.
      ctx.R13 = (ctx.R13 + 0x10u);
      uint r13_22 = ctx.R13;
      uint r15_29 = r13_22;
      ctx.R4 = Memory.Read32((uint)(r15_29));
      var tmp_128 = Memory.Read32((uint)(r15_29 + 0x4u));
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r15_29, 2, false);
      ctx.R13 = (r13_22 + 0x8u);
      Scheduler.Cycles += CPUTiming.JumpCycles((uint)tmp_128, ((tmp_128) & (0x1u)) != 0u);
      if ((tmp_128 & ~0x1u) == (return_target)) goto end_73;
      // Popping 0x203B2E4 re-enters at the FUN_0205E4B4 call. Other targets in 0x203B2C2 through
      // 0x203B2EF (0x203B2C2 + 46 = 0x203B2F0) throw an error.
      if ((tmp_128 & ~0x1u) == 0x203B2E4) goto L2;
      uint old_r14_21 = ctx.R14;
      if ((tmp_128 & ~0x1u) - 0x203B2C2u < 46u) {
        throw Recomp.JumpError("FUN_0203B2C0", 0x203B2EE, tmp_128);
      }
      // A target outside this body goes through IndirectJump and then TailJump, and execution
      // falls through to the mode-bit update.
      Recomp.IndirectJump(ctx, (uint)tmp_128);
      Recomp.TailJump(ctx, old_r14_21, return_target);
    end_73:
      ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmp_128 & 0x00000001u) << 5)), 0xFF);
    }
  }
}
