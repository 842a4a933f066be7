/*
 * Three routines that carry out Thumb code using the shared RecompContext registers and flags, the
 * Memory bus and the Scheduler cycle counter. Each one pushes R3, R4, R5 and LR in a 16-byte frame
 * and charges fetch and jump cycles as it runs. It calls other routines with R14 set to an odd
 * return address, and after each call it checks the Recomp unwind state so that execution can
 * later resume at the label just after that call. FUN_0203B710 builds a 16-byte local area from
 * its R0 argument and a first call's result, passes it to FUN_02032D04 up to three times, feeds
 * the 16-bit results into FUN_020BDC98, and returns 1. FUN_0203B768 and FUN_0203B7C0 run the same
 * setup on the object whose pointer arrives in R0, clear two halfword bits, make their calls, and
 * return that pointer.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* @0203b710 */
        public static void FUN_0203B710(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B710u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped LR against it to choose between a normal return and an indirect jump.
            uint ret = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the matching
            // call and skips the prologue. Each address tested here is the same one passed to
            // PushActiveCall and TryResumeAt at that call site.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B71Au))
                    goto L0203B71A;
                if (Recomp.TakePendingResume(0x203B72Cu))
                    goto L0203B72C;
                if (Recomp.TakePendingResume(0x203B738u))
                    goto L0203B738;
                if (Recomp.TakePendingResume(0x203B748u))
                    goto L0203B748;
                if (Recomp.TakePendingResume(0x203B754u))
                    goto L0203B754;
                if (Recomp.TakePendingResume(0x203B756u))
                    goto L0203B756;
                if (Recomp.TakePendingResume(0x203B75Eu))
                    goto L0203B75E;
            }
            // Fetch cost is charged per 32-byte-aligned region. 0x203B710 up to 0x203B71A is 10
            // bytes, which is five 2-byte Thumb instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B700u, 5, true);
            Recomp.NoteBlock(ctx, 0x203B710u);
            // Events are only serviced at block entry, before any register or memory work, once
            // the cycle count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203B710u);
            // Models push {r3, r4, r5, lr}. The lowest register goes to the lowest address, and
            // the saved LR sits at entry SP - 4.
            uint sP_cfg1_4 = ctx.R13;
            uint sP_neg16_6 = sP_cfg1_4 - 16u;
            Memory.Write32(sP_neg16_6, ctx.R3);
            Memory.Write32(sP_neg16_6 + 4u, ctx.R4);
            Memory.Write32(sP_neg16_6 + 8u, ctx.R5);
            Memory.Write32(sP_neg16_6 + 12u, ctx.R14);
            // The four stores are sequential, so a saving from CPUTiming is taken back off the
            // cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sP_neg16_6, 4, true);
            ctx.R13 = sP_cfg1_4 - 16u;
            // A further 16 bytes are reserved for locals, which makes the frame 32 bytes. R13+0 to
            // R13+12 is the local area used by the calls below.
            ctx.R13 = ctx.R13 - 16u;
            uint r0_cfg5_12 = ctx.R0;
            uint r0_11 = 0u;
            // Adding zero copies R0 into R5 and sets N and Z from the value. C and V always come
            // out false because nothing can carry or overflow. R5 holds the incoming argument.
            uint add_cfg8_14 = r0_cfg5_12 + r0_11;
            // adds
            ctx.N = (int)add_cfg8_14 < 0;
            ctx.Z = add_cfg8_14 == 0u;
            ctx.C = add_cfg8_14 < r0_cfg5_12;
            ctx.V = (int)((r0_cfg5_12 ^ add_cfg8_14) & (r0_11 ^ add_cfg8_14)) < 0;
            ctx.R5 = add_cfg8_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
            // The odd return address 0x203B71B marks a Thumb return to the label L0203B71A.
            // PushActiveCall records that call site so an unwind can come back to it.
            ctx.R14 = 0x203B71Bu;
            Recomp.PushActiveCall(0x203B71Au);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame can't resume at the call site, the
            // routine returns at once without restoring its stack frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B71Au))
                return;
        L0203B71A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B700u, 3, true) + CPUTiming.FetchCycles(0x203B720u, 6, true);
            // R4 points at the 16-byte local area for the rest of the routine.
            ctx.R4 = ctx.R13;
            // The first call's result goes to locals +8 and +0. Lines further down put the
            // argument from R5 at +12 and +4, giving the layout result, argument, result,
            // argument.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint r4_cfg18_21 = ctx.R4;
            uint r4_20 = 0u;
            // Only C and V are written here, both false. The movs just below sets N and Z.
            uint add_cfg21_23 = r4_cfg18_21 + r4_20;
            // adds
            ctx.C = add_cfg21_23 < r4_cfg18_21;
            ctx.V = (int)((r4_cfg18_21 ^ add_cfg21_23) & (r4_20 ^ add_cfg21_23)) < 0;
            ctx.R0 = add_cfg21_23;
            // FUN_02032D04 is called with R0 = the local area and R1 = 1. The next two calls pass
            // 0 and then 2 for the same area.
            uint r1_23 = 0x00000001u;
            // movs
            ctx.N = (int)r1_23 < 0;
            ctx.Z = r1_23 == 0u;
            ctx.R1 = r1_23;
            Memory.Write32(ctx.R13 + 12u, ctx.R5);
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
            ctx.R14 = 0x203B72Du;
            Recomp.PushActiveCall(0x203B72Cu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B72Cu))
                return;
        L0203B72C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B720u, 6, true);
            // Shifting left and then right by 16 keeps only the low 16 bits of the result. For
            // example, 0x12345678 becomes 0x5678. R5 now holds this value, and the argument
            // survives only in locals +4.
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint r4_cfg31_39 = ctx.R4;
            uint r4_37 = 0u;
            uint add_cfg34_41 = r4_cfg31_39 + r4_37;
            // adds
            ctx.C = add_cfg34_41 < r4_cfg31_39;
            ctx.V = (int)((r4_cfg31_39 ^ add_cfg34_41) & (r4_37 ^ add_cfg34_41)) < 0;
            ctx.R0 = add_cfg34_41;
            uint r1_41 = 0x00000000u;
            // movs
            ctx.N = (int)r1_41 < 0;
            ctx.Z = r1_41 == 0u;
            ctx.R1 = r1_41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
            ctx.R14 = 0x203B739u;
            Recomp.PushActiveCall(0x203B738u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B738u))
                return;
        L0203B738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B720u, 4, true) + CPUTiming.FetchCycles(0x203B740u, 4, true);
            // The second result is cut to 16 bits the same way and passed in R1. R2 gets the first
            // 16-bit result from R5.
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            // R0 is first set to the word taken from the literal slot at 0x203B764, and that word
            // is then dereferenced. FUN_020BDC98 receives the loaded value plus 16.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B764u);
            ctx.R0 = 0x219C0D0u;
            ctx.R2 = ctx.R5;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_44 = ctx.R0;
            uint r0_70 = 0x00000010u;
            uint add_cfg47_72 = r0_44 + r0_70;
            // adds
            ctx.N = (int)add_cfg47_72 < 0;
            ctx.Z = add_cfg47_72 == 0u;
            ctx.C = add_cfg47_72 < r0_44;
            ctx.V = (int)((r0_44 ^ add_cfg47_72) & (r0_70 ^ add_cfg47_72)) < 0;
            ctx.R0 = add_cfg47_72;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20BDC98u, true);
            ctx.R14 = 0x203B749u;
            Recomp.PushActiveCall(0x203B748u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B748u))
                return;
        L0203B748:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B740u, 2, true);
            // The result is copied to R5 and tested. Zero branches to L0203B756, which skips the
            // third FUN_02032D04 call and the halfword store.
            uint r0_cfg50_80 = ctx.R0;
            uint r0_79 = 0u;
            uint add_cfg53_81 = r0_cfg50_80 + r0_79;
            // adds
            ctx.Z = add_cfg53_81 == 0u;
            ctx.C = add_cfg53_81 < r0_cfg50_80;
            ctx.V = (int)((r0_cfg50_80 ^ add_cfg53_81) & (r0_79 ^ add_cfg53_81)) < 0;
            ctx.R5 = add_cfg53_81;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B756u, true);
                goto L0203B756;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B740u, 4, true);
            // Third call on the same local area, with R1 = 2.
            uint r4_cfg55_83 = ctx.R4;
            uint r4_82 = 0u;
            uint add_cfg57_84 = r4_cfg55_83 + r4_82;
            // adds
            ctx.C = add_cfg57_84 < r4_cfg55_83;
            ctx.V = (int)((r4_cfg55_83 ^ add_cfg57_84) & (r4_82 ^ add_cfg57_84)) < 0;
            ctx.R0 = add_cfg57_84;
            uint r1_85 = 0x00000002u;
            // movs
            ctx.N = (int)r1_85 < 0;
            ctx.Z = r1_85 == 0u;
            ctx.R1 = r1_85;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
            ctx.R14 = 0x203B755u;
            Recomp.PushActiveCall(0x203B754u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B754u))
                return;
        L0203B754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B740u, 1, true);
            // The low 16 bits of that call's result are written at offset 28 of the nonzero
            // pointer kept in R5.
            Memory.Write16(ctx.R5 + 28u, (ushort)ctx.R0);
        L0203B756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B740u, 4, true);
            // Locals +4 still holds the routine's R0 argument. FUN_020A4490 is called with it and
            // R1 = 0 on both the zero and the nonzero path.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint r1_90 = 0x00000000u;
            // movs
            ctx.N = (int)r1_90 < 0;
            ctx.Z = r1_90 == 0u;
            ctx.R1 = r1_90;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490u, true);
            ctx.R14 = 0x203B75Fu;
            Recomp.PushActiveCall(0x203B75Eu);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B75Eu))
                return;
        L0203B75E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B740u, 1, true) + CPUTiming.FetchCycles(0x203B760u, 2, true);
            // The routine always returns 1 in R0 on this path.
            uint r0_92 = 0x00000001u;
            // movs
            ctx.N = (int)r0_92 < 0;
            ctx.Z = r0_92 == 0u;
            ctx.R0 = r0_92;
            // The 16-byte local area is released first, and then the saved R3, R4 and R5 and the
            // return address are popped from the next 16 bytes. SP ends back at its entry value.
            ctx.R13 = ctx.R13 + 16u;
            uint sP_92_96 = ctx.R13;
            uint p96 = sP_92_96;
            ctx.R3 = Memory.Read32(p96);
            ctx.R4 = Memory.Read32(p96 + 4u);
            ctx.R5 = Memory.Read32(p96 + 8u);
            uint popret22_97 = Memory.Read32(p96 + 12u);
            // The load cost for the four sequential reads is reduced the same way as for the
            // pushes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(p96, 4, false);
            ctx.R13 = sP_92_96 + 16u;
            // bx
            Scheduler.Cycles += CPUTiming.JumpCycles(popret22_97, (popret22_97 & 1u) != 0u);
            // A popped target other than the caller's address is a non-standard return. The Thumb
            // bit is masked off before every comparison.
            if ((popret22_97 & ~1u) != ret)
            {
                // A target equal to the label L0203B756 keeps running inside this routine from
                // that label.
                if ((popret22_97 & ~1u) == 0x203B756u)
                    goto L0203B756;
                // The unsigned subtraction makes addresses below 0x203B712 wrap to large values.
                // Only targets from 0x203B712 to 0x203B767 (0x203B712 + 0x56 = 0x203B768) raise
                // JumpError.
                if ((popret22_97 & ~1u) - 0x203B712u < 0x56u)
                    throw Recomp.JumpError("FUN_0203B710", 0x203B762u, popret22_97);
                // EpilogueJump: function return control transfer
                uint injmp = ctx.R14;
                // Any other target is taken as an indirect jump. TailJump then gets the R14 value
                // saved before the jump and this routine's own return address.
                Recomp.IndirectJump(ctx, popret22_97);
                Recomp.TailJump(ctx, injmp, ret);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is replaced by bit 0 of the return address,
            // and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popret22_97 & 1u) << 5), 255);
        }

        /* @0203b768 */
        public static void FUN_0203B768(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B768u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B786u))
                    goto L0203B786;
                if (Recomp.TakePendingResume(0x203B7ACu))
                    goto L0203B7AC;
                if (Recomp.TakePendingResume(0x203B7B2u))
                    goto L0203B7B2;
            }
            // 0x203B768 up to 0x203B780 is 24 bytes, or 12 Thumb instructions, followed by 3 more
            // in the next 32-byte region.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B760u, 12, true) + CPUTiming.FetchCycles(0x203B780u, 3, true);
            Recomp.NoteBlock(ctx, 0x203B768u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203B768u);
            // Same 16-byte push of R3, R4, R5 and LR as in FUN_0203B710, but with no extra local
            // area.
            uint sP_cfg1_4 = ctx.R13;
            uint sP_neg16_6 = sP_cfg1_4 - 16u;
            Memory.Write32(sP_neg16_6, ctx.R3);
            Memory.Write32(sP_neg16_6 + 4u, ctx.R4);
            Memory.Write32(sP_neg16_6 + 8u, ctx.R5);
            Memory.Write32(sP_neg16_6 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sP_neg16_6, 4, true);
            ctx.R13 = sP_cfg1_4 - 16u;
            // mov
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B7B8u);
            // Two word constants from the literal slots at 0x203B7B8 and 0x203B7BC are stored at
            // object offsets 0 and 24.
            ctx.R0 = 0x20FC4ACu;
            ctx.R4 = 0x0000006Bu;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B7BCu);
            ctx.R0 = 0x20FC4D8u;
            // 0x6B << 2 = 0x1AC, or 428, which is the object offset held in R4 through the
            // routine.
            ctx.R4 = ctx.R4 << 2;
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            // FUN_0203B2AC gets R0 = (word at object+428) + 24 and R1 = object + 436, since 428 +
            // 8 = 436.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 8u;
            ctx.R0 = ctx.R0 + 24u;
            uint r5_66 = ctx.R5;
            uint r1_65_69 = ctx.R1;
            uint add_cfg68_70 = r5_66 + r1_65_69;
            // adds
            ctx.N = (int)add_cfg68_70 < 0;
            ctx.Z = add_cfg68_70 == 0u;
            ctx.C = add_cfg68_70 < r5_66;
            ctx.V = (int)((r5_66 ^ add_cfg68_70) & (r1_65_69 ^ add_cfg68_70)) < 0;
            ctx.R1 = add_cfg68_70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203B2ACu, true);
            ctx.R14 = 0x203B787u;
            Recomp.PushActiveCall(0x203B786u);
            Funcs.FUN_0203B2AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B786u))
                return;
        L0203B786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B780u, 13, true) + CPUTiming.FetchCycles(0x203B7A0u, 6, true);
            // The word at object+428 is read again after the call, because R0 to R2 were
            // overwritten. The halfword at that pointer + 72 (68 + 4) has its 0x8 bit cleared. For
            // example, 0x000F becomes 0x0007.
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R0 = 0x00000008u;
            ctx.R2 = ctx.R2 + 68u;
            ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2, +0x4]
            Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R1);
            // The same pointer is read again, and the halfword at pointer + 216 (68 + 148) has its
            // 0x80 bit cleared. For example, 0x00FF becomes 0x007F.
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R2 = ctx.R2 + 68u;
            // mov
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x00000080u;
            ctx.R2 = ctx.R2 + 148u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2]
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            uint r4_90 = ctx.R4;
            uint r4_90_91 = 0x00000004u;
            // 428 - 4 = 424. The word at object+424 becomes the sole R0 argument of FUN_0202F410.
            uint sub_cfg91_94 = r4_90 - r4_90_91;
            // subs
            ctx.N = (int)sub_cfg91_94 < 0;
            ctx.Z = sub_cfg91_94 == 0u;
            ctx.C = r4_90 >= r4_90_91;
            ctx.V = (int)((r4_90 ^ r4_90_91) & (r4_90 ^ sub_cfg91_94)) < 0;
            ctx.R0 = sub_cfg91_94;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F410u, true);
            ctx.R14 = 0x203B7ADu;
            Recomp.PushActiveCall(0x203B7ACu);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B7ACu))
                return;
        L0203B7AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B7A0u, 3, true);
            uint r5_cfg100_102 = ctx.R5;
            uint r5_101 = 0u;
            // FUN_0202FAB8 is called with the object pointer itself. Adding zero leaves C and V
            // false.
            uint add_cfg103_103 = r5_cfg100_102 + r5_101;
            // adds
            ctx.N = (int)add_cfg103_103 < 0;
            ctx.Z = add_cfg103_103 == 0u;
            ctx.C = add_cfg103_103 < r5_cfg100_102;
            ctx.V = (int)((r5_cfg100_102 ^ add_cfg103_103) & (r5_101 ^ add_cfg103_103)) < 0;
            ctx.R0 = add_cfg103_103;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202FAB8u, true);
            ctx.R14 = 0x203B7B3u;
            Recomp.PushActiveCall(0x203B7B2u);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B7B2u))
                return;
        L0203B7B2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B7A0u, 2, true);
            // The object pointer is the return value in R0.
            uint r5_cfg109_111 = ctx.R5;
            uint r5_108 = 0u;
            uint add_cfg112_112 = r5_cfg109_111 + r5_108;
            // adds
            ctx.N = (int)add_cfg112_112 < 0;
            ctx.Z = add_cfg112_112 == 0u;
            ctx.C = add_cfg112_112 < r5_cfg109_111;
            ctx.V = (int)((r5_cfg109_111 ^ add_cfg112_112) & (r5_108 ^ add_cfg112_112)) < 0;
            ctx.R0 = add_cfg112_112;
            // Only the 16-byte saved-register frame is popped, because this routine reserved no
            // local area.
            uint sP_neg16_115 = ctx.R13;
            uint p116 = sP_neg16_115;
            ctx.R3 = Memory.Read32(p116);
            ctx.R4 = Memory.Read32(p116 + 4u);
            ctx.R5 = Memory.Read32(p116 + 8u);
            uint popret22_116 = Memory.Read32(p116 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(p116, 4, false);
            ctx.R13 = sP_neg16_115 + 16u;
            // bx
            Scheduler.Cycles += CPUTiming.JumpCycles(popret22_116, (popret22_116 & 1u) != 0u);
            if ((popret22_116 & ~1u) != ret)
            {
                // Targets from 0x203B76A to 0x203B7BF (0x203B76A + 0x56 = 0x203B7C0) raise
                // JumpError. This routine has no label that an in-routine target could resume at.
                if ((popret22_116 & ~1u) - 0x203B76Au < 0x56u)
                    throw Recomp.JumpError("FUN_0203B768", 0x203B7B4u, popret22_116);
                // EpilogueJump: function return control transfer
                uint injmp = ctx.R14;
                Recomp.IndirectJump(ctx, popret22_116);
                Recomp.TailJump(ctx, injmp, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popret22_116 & 1u) << 5), 255);
        }

        /* @0203b7c0 */
        public static void FUN_0203B7C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B7C0u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B7DEu))
                    goto L0203B7DE;
                if (Recomp.TakePendingResume(0x203B804u))
                    goto L0203B804;
                if (Recomp.TakePendingResume(0x203B80Au))
                    goto L0203B80A;
                if (Recomp.TakePendingResume(0x203B810u))
                    goto L0203B810;
            }
            // 0x203B7C0 up to 0x203B7DE is 30 bytes, which is 15 Thumb instructions in one 32-byte
            // region.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B7C0u, 15, true);
            Recomp.NoteBlock(ctx, 0x203B7C0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203B7C0u);
            uint sP_cfg1_4 = ctx.R13;
            uint sP_neg16_6 = sP_cfg1_4 - 16u;
            Memory.Write32(sP_neg16_6, ctx.R3);
            Memory.Write32(sP_neg16_6 + 4u, ctx.R4);
            Memory.Write32(sP_neg16_6 + 8u, ctx.R5);
            Memory.Write32(sP_neg16_6 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sP_neg16_6, 4, true);
            ctx.R13 = sP_cfg1_4 - 16u;
            // mov
            ctx.R5 = ctx.R0;
            // The object setup matches FUN_0203B768, but the constants come from the literal slots
            // at 0x203B814 and 0x203B818. The same 428 offset is built in R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B814u);
            ctx.R0 = 0x20FC4ACu;
            ctx.R4 = 0x0000006Bu;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B818u);
            ctx.R0 = 0x20FC4D8u;
            ctx.R4 = ctx.R4 << 2;
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 8u;
            ctx.R0 = ctx.R0 + 24u;
            uint r5_67 = ctx.R5;
            uint r1_66_70 = ctx.R1;
            uint add_cfg69_71 = r5_67 + r1_66_70;
            // adds
            ctx.N = (int)add_cfg69_71 < 0;
            ctx.Z = add_cfg69_71 == 0u;
            ctx.C = add_cfg69_71 < r5_67;
            ctx.V = (int)((r5_67 ^ add_cfg69_71) & (r1_66_70 ^ add_cfg69_71)) < 0;
            ctx.R1 = add_cfg69_71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203B2ACu, true);
            ctx.R14 = 0x203B7DFu;
            Recomp.PushActiveCall(0x203B7DEu);
            Funcs.FUN_0203B2AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B7DEu))
                return;
        L0203B7DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B7C0u, 1, true) + CPUTiming.FetchCycles(0x203B7E0u, 16, true) + CPUTiming.FetchCycles(0x203B800u, 2, true);
            // The same two halfword bit clears as in FUN_0203B768, at pointer + 72 (mask 0x8) and
            // pointer + 216 (mask 0x80).
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R0 = 0x00000008u;
            ctx.R2 = ctx.R2 + 68u;
            ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2, +0x4]
            Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R2 = ctx.R2 + 68u;
            // mov
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x00000080u;
            ctx.R2 = ctx.R2 + 148u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2]
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            uint r4_91 = ctx.R4;
            uint r4_91_92 = 0x00000004u;
            uint sub_cfg92_95 = r4_91 - r4_91_92;
            // subs
            ctx.N = (int)sub_cfg92_95 < 0;
            ctx.Z = sub_cfg92_95 == 0u;
            ctx.C = r4_91 >= r4_91_92;
            ctx.V = (int)((r4_91 ^ r4_91_92) & (r4_91 ^ sub_cfg92_95)) < 0;
            ctx.R0 = sub_cfg92_95;
            // The word at object+424 is passed to FUN_0202F410, as in FUN_0203B768.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F410u, true);
            ctx.R14 = 0x203B805u;
            Recomp.PushActiveCall(0x203B804u);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B804u))
                return;
        L0203B804:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B800u, 3, true);
            uint r5_cfg101_103 = ctx.R5;
            uint r5_102 = 0u;
            uint add_cfg104_104 = r5_cfg101_103 + r5_102;
            // adds
            ctx.N = (int)add_cfg104_104 < 0;
            ctx.Z = add_cfg104_104 == 0u;
            ctx.C = add_cfg104_104 < r5_cfg101_103;
            ctx.V = (int)((r5_cfg101_103 ^ add_cfg104_104) & (r5_102 ^ add_cfg104_104)) < 0;
            // The object pointer goes to FUN_0202FAB8 and then to FUN_0205799C. The second call is
            // the step FUN_0203B768 lacks.
            ctx.R0 = add_cfg104_104;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202FAB8u, true);
            ctx.R14 = 0x203B80Bu;
            Recomp.PushActiveCall(0x203B80Au);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B80Au))
                return;
        L0203B80A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B800u, 3, true);
            uint r5_cfg110_112 = ctx.R5;
            uint r5_109 = 0u;
            uint add_cfg113_113 = r5_cfg110_112 + r5_109;
            // adds
            ctx.N = (int)add_cfg113_113 < 0;
            ctx.Z = add_cfg113_113 == 0u;
            ctx.C = add_cfg113_113 < r5_cfg110_112;
            ctx.V = (int)((r5_cfg110_112 ^ add_cfg113_113) & (r5_109 ^ add_cfg113_113)) < 0;
            ctx.R0 = add_cfg113_113;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x203B811u;
            Recomp.PushActiveCall(0x203B810u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B810u))
                return;
        L0203B810:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B800u, 2, true);
            uint r5_cfg114_116 = ctx.R5;
            uint r5_115 = 0u;
            uint add_cfg117_117 = r5_cfg114_116 + r5_115;
            // adds
            ctx.N = (int)add_cfg117_117 < 0;
            ctx.Z = add_cfg117_117 == 0u;
            ctx.C = add_cfg117_117 < r5_cfg114_116;
            ctx.V = (int)((r5_cfg114_116 ^ add_cfg117_117) & (r5_115 ^ add_cfg117_117)) < 0;
            // The object pointer is returned in R0, then the 16-byte frame is popped.
            ctx.R0 = add_cfg117_117;
            uint sP_neg16_120 = ctx.R13;
            uint p121 = sP_neg16_120;
            ctx.R3 = Memory.Read32(p121);
            ctx.R4 = Memory.Read32(p121 + 4u);
            ctx.R5 = Memory.Read32(p121 + 8u);
            uint popret22_121 = Memory.Read32(p121 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(p121, 4, false);
            ctx.R13 = sP_neg16_120 + 16u;
            // bx
            Scheduler.Cycles += CPUTiming.JumpCycles(popret22_121, (popret22_121 & 1u) != 0u);
            if ((popret22_121 & ~1u) != ret)
            {
                // Targets from 0x203B7C2 to 0x203B81B (0x203B7C2 + 0x5A = 0x203B81C) raise
                // JumpError, and other targets go to IndirectJump.
                if ((popret22_121 & ~1u) - 0x203B7C2u < 0x5Au)
                    throw Recomp.JumpError("FUN_0203B7C0", 0x203B812u, popret22_121);
                // EpilogueJump: function return control transfer
                uint injmp = ctx.R14;
                Recomp.IndirectJump(ctx, popret22_121);
                Recomp.TailJump(ctx, injmp, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popret22_121 & 1u) << 5), 255);
        }
    }
}
