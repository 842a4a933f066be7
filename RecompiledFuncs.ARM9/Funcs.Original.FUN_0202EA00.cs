/*
 * Emulates one ARM9 routine on the state held in RecompContext: registers live in ctx, memory goes
 * through Memory, Word and Halfword, and each stretch of code adds its cost to Scheduler.Cycles.
 * The routine takes a structure base in R1, a source value in R0, a value in R3 that it hands to
 * every FUN_020234A0 call, and two stacked arguments. It first turns offset fields of the
 * structure into absolute addresses and resolves record slots through FUN_0201EA5C. Bit 3 of the
 * halfword at R1+10 and the stacked arguments then decide which tables are filled with
 * FUN_020234A0 results. Finally it marks the structure and returns its base in R0. Every call is
 * bracketed for unwinding, and a pending resume can re-enter the body at any labelled address.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0, R1 and R3 carry arguments and R14 the return address. R2 is overwritten
        /// before it is read. The two stacked arguments are read at SP+792 and SP+796 once the
        /// 792-byte frame exists. On exit R0 holds the incoming R1, and R4 to R7 and SP are
        /// restored from the frame.
        /// </summary>
        public static void FUN_0202EA00(RecompContext ctx)
        {
            // Records entry at 33745408 (0x0202EA00). The first block uses the same address for
            // its fetch charge and its event check.
            Recomp.NoteEntry(33745408u);
            // Keeps the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return address with it to choose between a plain return and a dispatch to
            // another target.
            uint _ctx_tmp_0x4 = ctx.R14 & ~1u;
            // With a resume pending, each TakePendingResume probe offers one address of this body
            // in ascending order, and the first one accepted jumps straight to its label. The
            // probed addresses are the return addresses of this body's calls and the targets of
            // its internal branches. The prologue is skipped, so resumed code reads its locals
            // from the SP-relative frame without building it again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33745438u))
                    goto after_0;
                if (Recomp.TakePendingResume(33745448u))
                    goto after_1;
                if (Recomp.TakePendingResume(33745458u))
                    goto after_2;
                if (Recomp.TakePendingResume(33745464u))
                    goto after_3;
                if (Recomp.TakePendingResume(33745478u))
                    goto after_4;
                if (Recomp.TakePendingResume(33745480u))
                    goto after_5;
                if (Recomp.TakePendingResume(33745484u))
                    goto after_6;
                if (Recomp.TakePendingResume(33745492u))
                    goto after_7;
                if (Recomp.TakePendingResume(33745500u))
                    goto after_8;
                if (Recomp.TakePendingResume(33745506u))
                    goto after_9;
                if (Recomp.TakePendingResume(33745514u))
                    goto after_10;
                if (Recomp.TakePendingResume(33745526u))
                    goto after_11;
                if (Recomp.TakePendingResume(33745548u))
                    goto after_12;
                if (Recomp.TakePendingResume(33745564u))
                    goto after_13;
                if (Recomp.TakePendingResume(33745574u))
                    goto after_14;
                if (Recomp.TakePendingResume(33745596u))
                    goto after_15;
                if (Recomp.TakePendingResume(33745612u))
                    goto after_16;
                if (Recomp.TakePendingResume(33745640u))
                    goto after_17;
                if (Recomp.TakePendingResume(33745648u))
                    goto after_18;
                if (Recomp.TakePendingResume(33745656u))
                    goto after_19;
                if (Recomp.TakePendingResume(33745668u))
                    goto after_20;
                if (Recomp.TakePendingResume(33745674u))
                    goto after_21;
                if (Recomp.TakePendingResume(33745684u))
                    goto after_22;
                if (Recomp.TakePendingResume(33745690u))
                    goto after_23;
                if (Recomp.TakePendingResume(33745702u))
                    goto after_24;
                if (Recomp.TakePendingResume(33745712u))
                    goto after_25;
                if (Recomp.TakePendingResume(33745730u))
                    goto after_26;
                if (Recomp.TakePendingResume(33745738u))
                    goto after_27;
                if (Recomp.TakePendingResume(33745746u))
                    goto after_28;
                if (Recomp.TakePendingResume(33745754u))
                    goto after_29;
                if (Recomp.TakePendingResume(33745774u))
                    goto after_30;
                if (Recomp.TakePendingResume(33745802u))
                    goto after_31;
                if (Recomp.TakePendingResume(33745828u))
                    goto after_32;
                if (Recomp.TakePendingResume(33745880u))
                    goto after_33;
                if (Recomp.TakePendingResume(33745890u))
                    goto after_34;
                if (Recomp.TakePendingResume(33745900u))
                    goto after_35;
                if (Recomp.TakePendingResume(33745906u))
                    goto after_36;
                if (Recomp.TakePendingResume(33745908u))
                    goto after_37;
                if (Recomp.TakePendingResume(33745914u))
                    goto after_38;
                if (Recomp.TakePendingResume(33745916u))
                    goto after_39;
                if (Recomp.TakePendingResume(33745940u))
                    goto after_40;
                if (Recomp.TakePendingResume(33745958u))
                    goto after_41;
                if (Recomp.TakePendingResume(33745964u))
                    goto after_42;
                if (Recomp.TakePendingResume(33745984u))
                    goto after_43;
                if (Recomp.TakePendingResume(33745990u))
                    goto after_44;
                if (Recomp.TakePendingResume(33745998u))
                    goto after_45;
                if (Recomp.TakePendingResume(33746024u))
                    goto after_46;
                if (Recomp.TakePendingResume(33746048u))
                    goto after_47;
                if (Recomp.TakePendingResume(33746056u))
                    goto after_48;
                if (Recomp.TakePendingResume(33746064u))
                    goto after_49;
                if (Recomp.TakePendingResume(33746074u))
                    goto after_50;
                if (Recomp.TakePendingResume(33746084u))
                    goto after_51;
                if (Recomp.TakePendingResume(33746090u))
                    goto after_52;
                if (Recomp.TakePendingResume(33746096u))
                    goto after_53;
                if (Recomp.TakePendingResume(33746108u))
                    goto after_54;
                if (Recomp.TakePendingResume(33746118u))
                    goto after_55;
                if (Recomp.TakePendingResume(33746142u))
                    goto after_56;
                if (Recomp.TakePendingResume(33746154u))
                    goto after_57;
                if (Recomp.TakePendingResume(33746164u))
                    goto after_58;
                if (Recomp.TakePendingResume(33746174u))
                    goto after_59;
                if (Recomp.TakePendingResume(33746180u))
                    goto after_60;
                if (Recomp.TakePendingResume(33746186u))
                    goto after_61;
                if (Recomp.TakePendingResume(33746206u))
                    goto after_62;
                if (Recomp.TakePendingResume(33746212u))
                    goto after_63;
                if (Recomp.TakePendingResume(33746252u))
                    goto after_64;
                if (Recomp.TakePendingResume(33746264u))
                    goto after_65;
                if (Recomp.TakePendingResume(33746270u))
                    goto after_66;
                if (Recomp.TakePendingResume(33746278u))
                    goto after_67;
                if (Recomp.TakePendingResume(33746286u))
                    goto after_68;
                if (Recomp.TakePendingResume(33746290u))
                    goto after_69;
                if (Recomp.TakePendingResume(33746310u))
                    goto after_70;
                if (Recomp.TakePendingResume(33746328u))
                    goto after_71;
                if (Recomp.TakePendingResume(33746338u))
                    goto after_72;
                if (Recomp.TakePendingResume(33746366u))
                    goto after_73;
                if (Recomp.TakePendingResume(33746378u))
                    goto after_74;
                if (Recomp.TakePendingResume(33746386u))
                    goto after_75;
                if (Recomp.TakePendingResume(33746394u))
                    goto after_76;
                if (Recomp.TakePendingResume(33746404u))
                    goto after_77;
                if (Recomp.TakePendingResume(33746412u))
                    goto after_78;
                if (Recomp.TakePendingResume(33746414u))
                    goto after_79;
                if (Recomp.TakePendingResume(33746418u))
                    goto after_80;
                if (Recomp.TakePendingResume(33746420u))
                    goto after_81;
                if (Recomp.TakePendingResume(33746428u))
                    goto after_82;
                if (Recomp.TakePendingResume(33746436u))
                    goto after_83;
                if (Recomp.TakePendingResume(33746442u))
                    goto after_84;
                if (Recomp.TakePendingResume(33746454u))
                    goto after_85;
                if (Recomp.TakePendingResume(33746464u))
                    goto after_86;
                if (Recomp.TakePendingResume(33746472u))
                    goto after_87;
                if (Recomp.TakePendingResume(33746476u))
                    goto after_88;
                if (Recomp.TakePendingResume(33746496u))
                    goto after_89;
                if (Recomp.TakePendingResume(33746514u))
                    goto after_90;
                if (Recomp.TakePendingResume(33746524u))
                    goto after_91;
                if (Recomp.TakePendingResume(33746550u))
                    goto after_92;
                if (Recomp.TakePendingResume(33746562u))
                    goto after_93;
                if (Recomp.TakePendingResume(33746570u))
                    goto after_94;
                if (Recomp.TakePendingResume(33746572u))
                    goto after_95;
                if (Recomp.TakePendingResume(33746576u))
                    goto after_96;
                if (Recomp.TakePendingResume(33746578u))
                    goto after_97;
                if (Recomp.TakePendingResume(33746586u))
                    goto after_98;
                if (Recomp.TakePendingResume(33746600u))
                    goto after_99;
                // The last probe is the return address of the FUN_0202E040 call. If no probe
                // accepts, execution falls out of this block into the normal entry path below.
                if (Recomp.TakePendingResume(33746620u))
                    goto after_100;
            }
            // The first block charges FetchCycles with a count of 15 at the entry address. It then
            // notes the block and calls HandleEvents if Scheduler.Cycles has already reached
            // Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33745408u, 15, true);
            Recomp.NoteBlock(ctx, 33745408u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745408u);
            }
            // SP is copied to a temporary, so every push address is computed from the same
            // starting value before SP itself is lowered.
            uint _ctx_tmp_0x8 = ctx.R13;
            uint _ctx_tmp_0xC = _ctx_tmp_0x8 - 20u;
            // Pushes R4 to R7 and R14 as five words, with the lowest register at the lowest
            // address. With SP equal to S, they land at S-20, S-16, S-12, S-8 and S-4, in that
            // order.
            Memory.Write32(_ctx_tmp_0xC, ctx.R4);
            Memory.Write32(_ctx_tmp_0xC + 4u, ctx.R5);
            Memory.Write32(_ctx_tmp_0xC + 8u, ctx.R6);
            Memory.Write32(_ctx_tmp_0xC + 12u, ctx.R7);
            Memory.Write32(_ctx_tmp_0xC + 16u, ctx.R14);
            // The five-word store is credited through SequentialSaving. The epilogue applies the
            // matching credit for the five-word load of the same slots.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_tmp_0xC, 5, true);
            // SP drops by 20 for the saved registers and then by 508 and 264, for 792 bytes in
            // all. SP+792 is therefore the caller's SP, and SP+792 and SP+796 are the first and
            // second stacked arguments.
            ctx.R13 = _ctx_tmp_0x8 - 20u;
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 264u;
            // R5 keeps the incoming R0 only long enough to pass it to FUN_0202E01C and
            // FUN_0202D650. After that, R5 is reused as a pointer and then as a loop index.
            ctx.R5 = ctx.R0;
            // Reads the first stacked argument. The store below writes the same value back to that
            // slot, and later blocks test the slot for zero to pick between two variants.
            ctx.R0 = Word(ctx.R13 + 792u);
            // R4 keeps the incoming R1 for the whole body. It is the base of the structure whose
            // offset fields are rebased, whose flag halfword is tested and set, and it becomes the
            // return value.
            ctx.R4 = ctx.R1;
            // R7, and then R0, point at the 180-byte region from SP+612 up to the saved registers
            // at SP+792. FUN_0202E01C receives this region first and FUN_0202E040 receives it
            // last.
            ctx.R7 = ctx.R13 + 612u;
            Memory.Write32(ctx.R13 + 792u, ctx.R0);
            ctx.R0 = ctx.R7;
            uint _ctx_tmp_0x10 = ctx.R5;
            uint _ctx_tmp_0x14 = 0u;
            uint _ctx_tmp_0x18 = _ctx_tmp_0x10 + _ctx_tmp_0x14;
            // Moving a register as an add of zero still derives C and V as ARM does. C is set when
            // the unsigned sum wraps, and V when both operands share a sign that the sum lacks.
            // Adding zero sets neither: for example, 0x80000000 plus 0 gives C=0 and V=0.
            ctx.C = _ctx_tmp_0x18 < _ctx_tmp_0x10;
            ctx.V = (int)((_ctx_tmp_0x10 ^ _ctx_tmp_0x18) & (_ctx_tmp_0x14 ^ _ctx_tmp_0x18)) < 0;
            ctx.R1 = _ctx_tmp_0x18;
            ctx.R2 = 0u;
            // Spills the incoming R3 to SP+8. Every FUN_020234A0 call later reloads it from here
            // as its first argument.
            Memory.Write32(ctx.R13 + 8u, ctx.R3);
            uint _ctx_tmp_0x1C = 0u;
            // N and Z follow the moved constant, as a flag-setting move does: zero gives N=0 and
            // Z=1. R6 keeps this zero for the zero-byte store made when FUN_0202D23C returns
            // anything other than the start of SP+412.
            ctx.N = (int)_ctx_tmp_0x1C < 0;
            ctx.Z = _ctx_tmp_0x1C == 0u;
            ctx.R6 = _ctx_tmp_0x1C;
            // Each call charges JumpCycles for the callee's entry address. It sets R14 to the
            // return address with bit 0 set, and records the even return address with
            // PushActiveCall so an unwind can find this call site.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33745439u;
            Recomp.PushActiveCall(33745438u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            // After the callee returns, an unwind in progress ends this body at once, unless
            // TryResumeAt accepts this call's return address. If it does, execution continues at
            // the label below as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745438u))
                return;
            after_0:;
            // This stretch spans two aligned 32-byte address groups, so each group is charged with
            // its own FetchCycles term.
            Scheduler.Cycles += CPUTiming.FetchCycles(33745408u, 1, true)
                + CPUTiming.FetchCycles(33745440u, 4, true);
            // ReadWordCycles charges the literal-pool load at 33746224, whose value is the
            // constant placed in R1 on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746224u);
            ctx.R1 = 34582556u;
            uint _ctx_tmp_0x20 = ctx.R7;
            uint _ctx_tmp_0x24 = 0u;
            uint _ctx_tmp_0x28 = _ctx_tmp_0x20 + _ctx_tmp_0x24;
            ctx.C = _ctx_tmp_0x28 < _ctx_tmp_0x20;
            ctx.V = (int)((_ctx_tmp_0x20 ^ _ctx_tmp_0x28) & (_ctx_tmp_0x24 ^ _ctx_tmp_0x28)) < 0;
            ctx.R0 = _ctx_tmp_0x28;
            uint _ctx_tmp_0x2C = 1u;
            ctx.N = (int)_ctx_tmp_0x2C < 0;
            ctx.Z = _ctx_tmp_0x2C == 0u;
            ctx.R2 = _ctx_tmp_0x2C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188u, true);
            ctx.R14 = 33745449u;
            Recomp.PushActiveCall(33745448u);
            // FUN_0202D984 receives the SP+612 region, a literal-pool constant and R2 = 1. The
            // same call with a different constant is made again when bit 3 of the flags at R4+10
            // is set.
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745448u))
                return;
            after_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745440u, 5, true);
            // FUN_0202D650 receives the SP+412 region, the original R0 and R2 = 0. SP+412 is later
            // measured by FUN_0200FD20 and passed as the source region to FUN_020234A0.
            ctx.R0 = ctx.R13 + 412u;
            uint _ctx_tmp_0x30 = ctx.R5;
            uint _ctx_tmp_0x34 = 0u;
            uint _ctx_tmp_0x38 = _ctx_tmp_0x30 + _ctx_tmp_0x34;
            ctx.C = _ctx_tmp_0x38 < _ctx_tmp_0x30;
            ctx.V = (int)((_ctx_tmp_0x30 ^ _ctx_tmp_0x38) & (_ctx_tmp_0x34 ^ _ctx_tmp_0x38)) < 0;
            ctx.R1 = _ctx_tmp_0x38;
            uint _ctx_tmp_0x3C = 0u;
            ctx.N = (int)_ctx_tmp_0x3C < 0;
            ctx.Z = _ctx_tmp_0x3C == 0u;
            ctx.R2 = _ctx_tmp_0x3C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740368u, true);
            ctx.R14 = 33745459u;
            Recomp.PushActiveCall(33745458u);
            Funcs.FUN_0202D650(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745458u))
                return;
            after_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745440u, 3, true);
            ctx.R0 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33739324u, true);
            ctx.R14 = 33745465u;
            Recomp.PushActiveCall(33745464u);
            // FUN_0202D23C receives only the SP+412 region. The code below compares its return
            // with the region's start.
            Funcs.FUN_0202D23C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745464u))
                return;
            after_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745440u, 3, true);
            ctx.R1 = ctx.R13 + 412u;
            // Z is set only when the returned value equals SP+412 exactly. Any other value takes
            // the branch that stores a zero byte just below the returned address.
            uint _ctx_tmp_0x40 = ctx.R0 - ctx.R1;
            ctx.Z = _ctx_tmp_0x40 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745480u, true);
                goto after_5;
            }
            // In the equal case, FUN_0200FD34 receives the SP+412 region and a literal-pool
            // constant. Its return value is overwritten by the next block without being read.
            Scheduler.Cycles += CPUTiming.FetchCycles(33745440u, 1, true)
                + CPUTiming.FetchCycles(33745472u, 3, true);
            uint _ctx_tmp_0x44 = ctx.R1;
            uint _ctx_tmp_0x48 = 0u;
            uint _ctx_tmp_0x4C = _ctx_tmp_0x44 + _ctx_tmp_0x48;
            ctx.N = (int)_ctx_tmp_0x4C < 0;
            ctx.Z = _ctx_tmp_0x4C == 0u;
            ctx.C = _ctx_tmp_0x4C < _ctx_tmp_0x44;
            ctx.V = (int)((_ctx_tmp_0x44 ^ _ctx_tmp_0x4C) & (_ctx_tmp_0x48 ^ _ctx_tmp_0x4C)) < 0;
            ctx.R0 = _ctx_tmp_0x4C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746228u);
            ctx.R1 = 34582565u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33745479u;
            Recomp.PushActiveCall(33745478u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745478u))
                return;
            after_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745472u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745484u, true);
            goto after_6;
            after_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745472u, 2, true);
            // Stores R6, which is still zero, one byte below the returned address. For example, a
            // return of SP+420 zeroes the byte at SP+419.
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write8(ctx.R0, (byte)(ctx.R6));
            // Both outcomes join here. The SP+612 region then goes in turn to FUN_0202E0AC, to
            // FUN_0202D9E8 together with the structure base R4, and to FUN_0202E084.
            after_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745472u, 4, true);
            // R5 holds SP+612 across the next two calls, because R0 is replaced by each call's
            // return value.
            ctx.R5 = ctx.R13 + 612u;
            uint _ctx_tmp_0x50 = ctx.R5;
            uint _ctx_tmp_0x54 = 0u;
            uint _ctx_tmp_0x58 = _ctx_tmp_0x50 + _ctx_tmp_0x54;
            ctx.N = (int)_ctx_tmp_0x58 < 0;
            ctx.Z = _ctx_tmp_0x58 == 0u;
            ctx.C = _ctx_tmp_0x58 < _ctx_tmp_0x50;
            ctx.V = (int)((_ctx_tmp_0x50 ^ _ctx_tmp_0x58) & (_ctx_tmp_0x54 ^ _ctx_tmp_0x58)) < 0;
            ctx.R0 = _ctx_tmp_0x58;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
            ctx.R14 = 33745493u;
            Recomp.PushActiveCall(33745492u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745492u))
                return;
            after_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745472u, 4, true);
            ctx.R0 = ctx.R5;
            uint _ctx_tmp_0x60 = ctx.R4;
            uint _ctx_tmp_0x64 = 0u;
            uint _ctx_tmp_0x68 = _ctx_tmp_0x60 + _ctx_tmp_0x64;
            ctx.N = (int)_ctx_tmp_0x68 < 0;
            ctx.Z = _ctx_tmp_0x68 == 0u;
            ctx.C = _ctx_tmp_0x68 < _ctx_tmp_0x60;
            ctx.V = (int)((_ctx_tmp_0x60 ^ _ctx_tmp_0x68) & (_ctx_tmp_0x64 ^ _ctx_tmp_0x68)) < 0;
            ctx.R1 = _ctx_tmp_0x68;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741288u, true);
            ctx.R14 = 33745501u;
            Recomp.PushActiveCall(33745500u);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745500u))
                return;
            after_8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745472u, 2, true)
                + CPUTiming.FetchCycles(33745504u, 1, true);
            uint _ctx_tmp_0x6C = ctx.R5;
            uint _ctx_tmp_0x70 = 0u;
            uint _ctx_tmp_0x74 = _ctx_tmp_0x6C + _ctx_tmp_0x70;
            ctx.N = (int)_ctx_tmp_0x74 < 0;
            ctx.Z = _ctx_tmp_0x74 == 0u;
            ctx.C = _ctx_tmp_0x74 < _ctx_tmp_0x6C;
            ctx.V = (int)((_ctx_tmp_0x6C ^ _ctx_tmp_0x74) & (_ctx_tmp_0x70 ^ _ctx_tmp_0x74)) < 0;
            ctx.R0 = _ctx_tmp_0x74;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742980u, true);
            ctx.R14 = 33745507u;
            Recomp.PushActiveCall(33745506u);
            Funcs.FUN_0202E084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745506u))
                return;
            after_9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745504u, 4, true);
            ctx.R3 = ctx.R4;
            // FUN_0202E084's result is stored in the structure's word at offset 4.
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R2 = 0u;
            // R3 = R4+20 is the first of seven consecutive words, at R4+20 through R4+44. R2
            // indexes them from 0 to 6.
            ctx.R3 = ctx.R3 + 20u;
            // Loop head for the seven header words. It is also an event-check point and a resume
            // target.
            after_10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745504u, 4, true);
            Recomp.NoteBlock(ctx, 33745514u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745514u);
            }
            // Each header word holds either zero or an offset from R4. A nonzero offset becomes an
            // absolute address by adding R4: for example, offset 0x40 with R4 = 0x02100000 becomes
            // 0x02100040. Zero stays zero.
            ctx.R1 = ctx.R2 << 2;
            ctx.R0 = Word(ctx.R3 + ctx.R1);
            uint _ctx_tmp_0x78 = ctx.R0;
            ctx.Z = _ctx_tmp_0x78 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745526u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745504u, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
            }
            after_11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745504u, 3, true);
            // C is the unsigned test R2 >= 7 after the increment, and the loop repeats while C is
            // clear. Exactly seven words are visited, with R2 ending at 7.
            ctx.R2 = ctx.R2 + 1u;
            uint _ctx_tmp_0x7C = ctx.R2;
            uint _ctx_tmp_0x80 = 7u;
            ctx.C = _ctx_tmp_0x7C >= _ctx_tmp_0x80;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745514u, true);
                goto after_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745504u, 2, true) + CPUTiming.FetchCycles(33745536u, 6, true);
            // SP+96 ends up holding R4+48, the base of an array of 16-byte entries. The first
            // store of R4 itself is overwritten at once.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 96u, ctx.R0);
            ctx.R0 = ctx.R0 + 48u;
            Memory.Write32(ctx.R13 + 96u, ctx.R0);
            // The entry count is the byte at R4+8, kept at SP+92. R7 indexes the entries from 0.
            // The jump enters at the loop test, so a count of zero skips the loop body entirely.
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            ctx.R7 = 0u;
            Memory.Write32(ctx.R13 + 92u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745690u, true);
            goto after_23;
            after_12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745536u, 6, true);
            Recomp.NoteBlock(ctx, 33745548u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745548u);
            }
            // R5 = R4+48 + R7*16 addresses entry R7. Each of its four words, at +0, +4, +8 and
            // +12, is rebased from an R4-relative offset in the same way as the header words.
            ctx.R0 = Word(ctx.R13 + 96u);
            ctx.R1 = ctx.R7 << 4;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            uint _ctx_tmp_0x84 = ctx.R0;
            ctx.Z = _ctx_tmp_0x84 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745564u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745536u, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R5, ctx.R0);
            }
            after_13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745536u, 2, true)
                + CPUTiming.FetchCycles(33745568u, 1, true);
            // Second word of the entry. Zero is left as zero, and anything else has R4 added.
            ctx.R0 = Word(ctx.R5 + 4u);
            uint _ctx_tmp_0x88 = ctx.R0;
            ctx.Z = _ctx_tmp_0x88 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745574u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745568u, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
            }
            after_14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745568u, 3, true);
            // A zero third word skips both its rebasing and the record loop, and continues with
            // the fourth word.
            ctx.R0 = Word(ctx.R5 + 8u);
            uint _ctx_tmp_0x8C = ctx.R0;
            ctx.Z = _ctx_tmp_0x8C == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745674u, true);
                goto after_21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745568u, 8, true);
            // The rebased third word points at a block. The block's first word is a record count,
            // kept at SP+88, and its 20-byte records start 4 bytes in, at the address kept at
            // SP+100. R6 indexes the records from 0.
            ctx.R1 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            ctx.R0 = Word(ctx.R1);
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 88u, ctx.R0);
            ctx.R0 = ctx.R1 + 4u;
            Memory.Write32(ctx.R13 + 100u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745668u, true);
            goto after_20;
            after_15:;
            // Loop head over the records of one entry. It is checked for events on each pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(33745568u, 2, true) + CPUTiming.FetchCycles(33745600u, 6, true);
            Recomp.NoteBlock(ctx, 33745596u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745596u);
            }
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 84u, ctx.R0);
            // SP+84 holds the slot index j, starting at 0. SP+80 holds the record's address, which
            // is the SP+100 value plus 20*R6. For example, record 2 starts 40 bytes past SP+100.
            ctx.R0 = 20u;
            ctx.R1 = ctx.R6;
            uint _ctx_tmp_0x90 = ctx.R0 * ctx.R1;
            ctx.R1 = _ctx_tmp_0x90;
            ctx.R0 = Word(ctx.R13 + 100u);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 80u, ctx.R0);
            // Inner loop head over the five word slots of one record.
            after_16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745600u, 9, true);
            Recomp.NoteBlock(ctx, 33745612u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745612u);
            }
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R1 = Word(ctx.R13 + 80u);
            // j*4 is spilled to SP+12 because R0 and R1 are reused by the call below. It is both
            // the byte offset of slot j in the record and the offset of that slot's header word
            // from R4+24.
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R1 = Word(ctx.R1 + ctx.R0);
            ctx.R0 = 0u;
            // R0 becomes 0xFFFFFFFF. Z is set when the slot holds exactly that value, and such a
            // slot is replaced by zero instead of being passed to FUN_0201EA5C.
            ctx.R0 = ~ctx.R0;
            uint _ctx_tmp_0x94 = ctx.R1 - ctx.R0;
            ctx.Z = _ctx_tmp_0x94 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745648u, true);
                goto after_18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745600u, 1, true) + CPUTiming.FetchCycles(33745632u, 4, true);
            // Any other slot value goes to FUN_0201EA5C as R1. R0 is loaded from R4+24+4*j, one of
            // the rebased header words at R4+24 through R4+40. For example, slot 2 uses the word
            // at R4+32.
            ctx.R0 = Word(ctx.R13 + 12u);
            uint _ctx_tmp_0x98 = ctx.R4;
            uint _ctx_tmp_0x9C = ctx.R0;
            uint _ctx_tmp_0xA0 = _ctx_tmp_0x98 + _ctx_tmp_0x9C;
            ctx.N = (int)_ctx_tmp_0xA0 < 0;
            ctx.Z = _ctx_tmp_0xA0 == 0u;
            ctx.C = _ctx_tmp_0xA0 < _ctx_tmp_0x98;
            ctx.V = (int)((_ctx_tmp_0x98 ^ _ctx_tmp_0xA0) & (_ctx_tmp_0x9C ^ _ctx_tmp_0xA0)) < 0;
            ctx.R0 = _ctx_tmp_0xA0;
            ctx.R0 = Word(ctx.R0 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33679964u, true);
            ctx.R14 = 33745641u;
            Recomp.PushActiveCall(33745640u);
            Funcs.FUN_0201EA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745640u))
                return;
            after_17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745632u, 4, true);
            ctx.R2 = Word(ctx.R13 + 80u);
            ctx.R1 = Word(ctx.R13 + 12u);
            // The call's result replaces the slot's previous value in place, at the SP+80 record
            // plus the SP+12 offset.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745656u, true);
            goto after_19;
            after_18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745632u, 4, true);
            ctx.R1 = Word(ctx.R13 + 80u);
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R2 = 0u;
            // A slot that held 0xFFFFFFFF is set to zero without any call.
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            after_19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745632u, 4, true)
                + CPUTiming.FetchCycles(33745664u, 1, true);
            ctx.R0 = Word(ctx.R13 + 84u);
            // The index is incremented in memory. N != V is the signed test j < 5: j=4 gives 4-5 =
            // -1 with N=1 and V=0, so the loop repeats; j=5 gives 0 with N=0 and V=0, so it stops.
            // Each record therefore has five slots.
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 84u, ctx.R0);
            uint _ctx_tmp_0xA4 = ctx.R0;
            uint _ctx_tmp_0xA8 = 5u;
            uint _ctx_tmp_0xAC = _ctx_tmp_0xA4 - _ctx_tmp_0xA8;
            ctx.N = (int)_ctx_tmp_0xAC < 0;
            ctx.V = (int)((_ctx_tmp_0xA4 ^ _ctx_tmp_0xA8) & (_ctx_tmp_0xA4 ^ _ctx_tmp_0xAC)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745612u, true);
                goto after_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 1, true);
            // Moves on to the next record. The test at the label compares R6 unsigned with the
            // count kept at SP+88.
            ctx.R6 = ctx.R6 + 1u;
            after_20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 3, true);
            ctx.R0 = Word(ctx.R13 + 88u);
            uint _ctx_tmp_0xB0 = ctx.R6;
            uint _ctx_tmp_0xB4 = ctx.R0;
            ctx.C = _ctx_tmp_0xB0 >= _ctx_tmp_0xB4;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745596u, true);
                goto after_15;
            }
            after_21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 3, true);
            // Fourth word of the entry, rebased in the same way. This point is also reached
            // directly when the third word was zero.
            ctx.R0 = Word(ctx.R5 + 12u);
            uint _ctx_tmp_0xB8 = ctx.R0;
            ctx.Z = _ctx_tmp_0xB8 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745684u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R5 + 12u, ctx.R0);
            }
            after_22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 3, true);
            // R7+1 is cut to 8 bits by shifting left 24 and then right 24. Inside the loop R7 <
            // count, and the count is at most 255, so the increment never wraps: for example, 254
            // becomes 255.
            ctx.R0 = ctx.R7 + 1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R7 = ctx.R0 >> 24;
            after_23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745664u, 3, true);
            ctx.R0 = Word(ctx.R13 + 92u);
            uint _ctx_tmp_0xBC = ctx.R7;
            uint _ctx_tmp_0xC0 = ctx.R0;
            uint _ctx_tmp_0xC4 = _ctx_tmp_0xBC - _ctx_tmp_0xC0;
            ctx.N = (int)_ctx_tmp_0xC4 < 0;
            ctx.Z = _ctx_tmp_0xC4 == 0u;
            ctx.C = _ctx_tmp_0xBC >= _ctx_tmp_0xC0;
            ctx.V = (int)((_ctx_tmp_0xBC ^ _ctx_tmp_0xC0) & (_ctx_tmp_0xBC ^ _ctx_tmp_0xC4)) < 0;
            // C clear means R7 < count as unsigned values, so another entry is processed. Because
            // the test runs before the body, a zero count leaves every entry untouched.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745548u, true);
                goto after_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745696u, 3, true);
            // After all entries are processed, the rebased header word at R4+20 is passed to
            // FUN_0201E5A4.
            ctx.R0 = Word(ctx.R4 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33678756u, true);
            ctx.R14 = 33745703u;
            Recomp.PushActiveCall(33745702u);
            Funcs.FUN_0201E5A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745702u))
                return;
            after_24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745696u, 4, true);
            // Bit 3 (mask 8) of the halfword at R4+10 selects the path. If it is clear, everything
            // up to the FUN_0201EA2C call is skipped. If it is set, the table-building section
            // runs first.
            ctx.R1 = Halfword(ctx.R4 + 10u);
            ctx.R0 = 8u;
            uint _ctx_tmp_0xC8 = ctx.R0 & ctx.R1;
            ctx.N = (int)_ctx_tmp_0xC8 < 0;
            ctx.Z = _ctx_tmp_0xC8 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745712u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745696u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33746180u, true);
                goto after_60;
            }
            after_25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745696u, 8, true)
                + CPUTiming.FetchCycles(33745728u, 1, true);
            // SP+72 keeps the rebased header word at R4+44, the seventh one. It points at a block
            // whose first word is a count and whose following words receive one FUN_020234A0
            // result per index.
            ctx.R0 = Word(ctx.R4 + 44u);
            ctx.R6 = ctx.R13 + 612u;
            Memory.Write32(ctx.R13 + 72u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746232u);
            ctx.R1 = 34582552u;
            uint _ctx_tmp_0xCC = ctx.R6;
            uint _ctx_tmp_0xD0 = 0u;
            uint _ctx_tmp_0xD4 = _ctx_tmp_0xCC + _ctx_tmp_0xD0;
            ctx.C = _ctx_tmp_0xD4 < _ctx_tmp_0xCC;
            ctx.V = (int)((_ctx_tmp_0xCC ^ _ctx_tmp_0xD4) & (_ctx_tmp_0xD0 ^ _ctx_tmp_0xD4)) < 0;
            ctx.R0 = _ctx_tmp_0xD4;
            // R5 is set to 1 so that R5 - 2 yields R1 = 0xFFFFFFFF for FUN_0202DE7C. Because 1 <
            // 2, the subtract also leaves C = 0.
            ctx.R5 = 1u;
            uint _ctx_tmp_0xD8 = 1u;
            ctx.N = (int)_ctx_tmp_0xD8 < 0;
            ctx.Z = _ctx_tmp_0xD8 == 0u;
            ctx.R2 = _ctx_tmp_0xD8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188u, true);
            ctx.R14 = 33745731u;
            Recomp.PushActiveCall(33745730u);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745730u))
                return;
            after_26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745728u, 4, true);
            ctx.R0 = ctx.R6;
            uint _ctx_tmp_0xDC = ctx.R5;
            uint _ctx_tmp_0xE0 = 2u;
            uint _ctx_tmp_0xE4 = _ctx_tmp_0xDC - _ctx_tmp_0xE0;
            ctx.N = (int)_ctx_tmp_0xE4 < 0;
            ctx.Z = _ctx_tmp_0xE4 == 0u;
            ctx.C = _ctx_tmp_0xDC >= _ctx_tmp_0xE0;
            ctx.V = (int)((_ctx_tmp_0xDC ^ _ctx_tmp_0xE0) & (_ctx_tmp_0xDC ^ _ctx_tmp_0xE4)) < 0;
            ctx.R1 = _ctx_tmp_0xE4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742460u, true);
            ctx.R14 = 33745739u;
            Recomp.PushActiveCall(33745738u);
            Funcs.FUN_0202DE7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745738u))
                return;
            after_27:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745728u, 4, true);
            // FUN_0202DE7C's result is kept at SP+76. It is used as the base of an array of
            // 16-byte items indexed from 0, and it is passed to FUN_02026CE8 when this section
            // ends.
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            uint _ctx_tmp_0xE8 = ctx.R6;
            uint _ctx_tmp_0xEC = 0u;
            uint _ctx_tmp_0xF0 = _ctx_tmp_0xE8 + _ctx_tmp_0xEC;
            ctx.N = (int)_ctx_tmp_0xF0 < 0;
            ctx.Z = _ctx_tmp_0xF0 == 0u;
            ctx.C = _ctx_tmp_0xF0 < _ctx_tmp_0xE8;
            ctx.V = (int)((_ctx_tmp_0xE8 ^ _ctx_tmp_0xF0) & (_ctx_tmp_0xEC ^ _ctx_tmp_0xF0)) < 0;
            ctx.R0 = _ctx_tmp_0xF0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742372u, true);
            ctx.R14 = 33745747u;
            Recomp.PushActiveCall(33745746u);
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745746u))
                return;
            after_28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745728u, 4, true);
            // R12 holds the entry count byte for the next loop and is never reloaded. No call sits
            // between this loop's head and its test, so nothing in the loop replaces it.
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            ctx.R7 = 0u;
            ctx.R12 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745916u, true);
            goto after_39;
            after_29:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745728u, 3, true)
                + CPUTiming.FetchCycles(33745760u, 3, true);
            Recomp.NoteBlock(ctx, 33745754u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745754u);
            }
            // Reads the already rebased third word of entry R7. R4 + R7*16 + 56 is the entry's
            // base, R4+48 + R7*16, plus 8.
            ctx.R0 = ctx.R7 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = Word(ctx.R0 + 56u);
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            uint _ctx_tmp_0xF4 = ctx.R0;
            ctx.Z = _ctx_tmp_0xF4 == 0u;
            // A zero third word means the entry has no record block, so the whole entry is
            // skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745914u, true);
                goto after_38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745760u, 4, true);
            // The record count at the start of the block goes to SP+64, and R6 indexes the records
            // from 0.
            ctx.R0 = Word(ctx.R0);
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745908u, true);
            goto after_37;
            after_30:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745760u, 9, true);
            Recomp.NoteBlock(ctx, 33745774u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745774u);
            }
            ctx.R0 = 20u;
            ctx.R1 = ctx.R6;
            // Loads slot 3 of record R6. The record starts at the pointer + 4 + 20*R6, so the
            // pointer + 20*R6 + 16 is its fourth word: the one FUN_0201EA5C filled in earlier or
            // that was set to zero.
            uint _ctx_tmp_0xF8 = ctx.R0 * ctx.R1;
            ctx.R1 = _ctx_tmp_0xF8;
            ctx.R0 = Word(ctx.R13 + 68u);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Word(ctx.R0 + 16u);
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            uint _ctx_tmp_0xFC = ctx.R0;
            ctx.Z = _ctx_tmp_0xFC == 0u;
            // A zero slot skips the record. Otherwise the slot's value is kept at SP+60 as the
            // base of a header read below.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745906u, true);
                goto after_36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745792u, 5, true);
            // The count word at the start of the SP+72 block bounds R1, which indexes the SP+76
            // item array from 0. The count is kept at SP+56.
            ctx.R0 = Word(ctx.R13 + 72u);
            ctx.R1 = 0u;
            ctx.R0 = Word(ctx.R0);
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745900u, true);
            goto after_35;
            after_31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745792u, 11, true)
                + CPUTiming.FetchCycles(33745824u, 2, true);
            Recomp.NoteBlock(ctx, 33745802u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745802u);
            }
            ctx.R0 = Word(ctx.R13 + 76u);
            // R2 = the SP+76 value + R1*16 is the 16-byte item that is compared against. For
            // example, item 3 starts 48 bytes in.
            ctx.R2 = ctx.R1 << 4;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R0 = Word(ctx.R13 + 60u);
            // The halfword at +8 of the SP+60 block is an offset from that block. Adding it gives
            // the start of the block's 16-byte elements, which is stored at SP+52.
            ctx.R3 = Halfword(ctx.R0 + 8u);
            ctx.R0 = ctx.R0 + ctx.R3;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 60u);
            // The byte at +6 of the same block is the element count, kept at SP+44. The element
            // index k at SP+48 starts at 0.
            ctx.R0 = Memory.Read8(ctx.R0 + 6u);
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745890u, true);
            goto after_34;
            after_32:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745824u, 8, true);
            Recomp.NoteBlock(ctx, 33745828u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745828u);
            }
            ctx.R0 = Word(ctx.R13 + 48u);
            ctx.R3 = Word(ctx.R13 + 52u);
            // Element k lies at the SP+52 value + k*16. If its first word is zero, the comparison
            // is skipped.
            ctx.R5 = ctx.R0 << 4;
            ctx.R0 = Word(ctx.R13 + 52u);
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R5 = Word(ctx.R3 + ctx.R5);
            uint _ctx_tmp_0x100 = ctx.R5;
            ctx.Z = _ctx_tmp_0x100 == 0u;
            uint _ctx_tmp_0x104, _ctx_tmp_0x108, _ctx_tmp_0x10C, _ctx_tmp_0x110;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745880u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745824u, 3, true);
                ctx.R3 = Word(ctx.R2);
                // An element matches only if all four of its words equal the item's four words.
                // They are checked in order at +0, +4, +8 and +12, and the first mismatch jumps to
                // the increment.
                _ctx_tmp_0x104 = ctx.R5 - ctx.R3;
                ctx.Z = _ctx_tmp_0x104 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33745880u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33745824u, 3, true)
                        + CPUTiming.FetchCycles(33745856u, 1, true);
                    ctx.R5 = Word(ctx.R0 + 4u);
                    ctx.R3 = Word(ctx.R2 + 4u);
                    _ctx_tmp_0x108 = ctx.R5 - ctx.R3;
                    ctx.Z = _ctx_tmp_0x108 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33745880u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33745856u, 4, true);
                        ctx.R5 = Word(ctx.R0 + 8u);
                        ctx.R3 = Word(ctx.R2 + 8u);
                        _ctx_tmp_0x10C = ctx.R5 - ctx.R3;
                        ctx.Z = _ctx_tmp_0x10C == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33745880u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33745856u, 4, true);
                            ctx.R5 = Word(ctx.R0 + 12u);
                            ctx.R3 = Word(ctx.R2 + 12u);
                            _ctx_tmp_0x110 = ctx.R5 - ctx.R3;
                            ctx.Z = _ctx_tmp_0x110 == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33745880u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33745856u, 3, true);
                                // On a match, the element's first word is set to 0 and its second
                                // word to R1, the item's index. Because the first word is now
                                // zero, later items skip this element.
                                ctx.R3 = 0u;
                                Memory.Write32(ctx.R0, ctx.R3);
                                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                            }
                        }
                    }
                }
            }
            after_33:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745856u, 4, true)
                + CPUTiming.FetchCycles(33745888u, 1, true);
            ctx.R0 = Word(ctx.R13 + 48u);
            ctx.R0 = ctx.R0 + 1u;
            // k is cut to 8 bits like R7 above. Since k < a byte-sized count, the increment never
            // wraps.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            after_34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 4, true);
            ctx.R3 = Word(ctx.R13 + 48u);
            ctx.R0 = Word(ctx.R13 + 44u);
            uint _ctx_tmp_0x114 = ctx.R3;
            uint _ctx_tmp_0x118 = ctx.R0;
            // Unsigned test k < element count. While it holds, the next element is compared with
            // the same item.
            ctx.C = _ctx_tmp_0x114 >= _ctx_tmp_0x118;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745828u, true);
                goto after_32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 1, true);
            // Moves on to the next item of the SP+76 array.
            ctx.R1 = ctx.R1 + 1u;
            after_35:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 3, true);
            ctx.R0 = Word(ctx.R13 + 56u);
            uint _ctx_tmp_0x11C = ctx.R1;
            uint _ctx_tmp_0x120 = ctx.R0;
            // Unsigned test R1 < item count from SP+56. When it fails, this record is done.
            ctx.C = _ctx_tmp_0x11C >= _ctx_tmp_0x120;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745802u, true);
                goto after_31;
            }
            after_36:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 1, true);
            // Moves on to the next record. R6 is tested against the record count at SP+64.
            ctx.R6 = ctx.R6 + 1u;
            after_37:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 3, true);
            ctx.R0 = Word(ctx.R13 + 64u);
            uint _ctx_tmp_0x124 = ctx.R6;
            uint _ctx_tmp_0x128 = ctx.R0;
            ctx.C = _ctx_tmp_0x124 >= _ctx_tmp_0x128;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745774u, true);
                goto after_30;
            }
            after_38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 1, true);
            // Moves on to the next entry. The test compares R7 unsigned with the count held in
            // R12.
            ctx.R7 = ctx.R7 + 1u;
            after_39:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745888u, 2, true)
                + CPUTiming.FetchCycles(33745920u, 1, true);
            ctx.R0 = ctx.R12;
            uint _ctx_tmp_0x12C = ctx.R7;
            uint _ctx_tmp_0x130 = ctx.R0;
            ctx.C = _ctx_tmp_0x12C >= _ctx_tmp_0x130;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745754u, true);
                goto after_29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745920u, 3, true);
            // Tests the second stacked argument. If it is nonzero, the section ends after bit 14
            // is set. If it is zero, the first stacked argument is tested next.
            ctx.R0 = Word(ctx.R13 + 796u);
            uint _ctx_tmp_0x134 = ctx.R0;
            uint _ctx_tmp_0x138 = 0u;
            uint _ctx_tmp_0x13C = _ctx_tmp_0x134 - _ctx_tmp_0x138;
            ctx.Z = _ctx_tmp_0x13C == 0u;
            ctx.V = (int)((_ctx_tmp_0x134 ^ _ctx_tmp_0x138) & (_ctx_tmp_0x134 ^ _ctx_tmp_0x13C)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745940u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33745920u, 6, true);
                // 1 << 14 is 0x4000. The shifter carry for a left shift of 14 is bit 18 of the
                // original value 1, which is 0. The ORed halfword is stored back to R4+10.
                ctx.R1 = Halfword(ctx.R4 + 10u);
                ctx.R0 = 1u;
                uint _ctx_tmp_0x140 = ctx.R0 << 14;
                ctx.C = (ctx.R0 & 262144u) != 0u;
                ctx.R0 = _ctx_tmp_0x140;
                uint _ctx_tmp_0x144 = ctx.R0 | ctx.R1;
                ctx.N = (int)_ctx_tmp_0x144 < 0;
                ctx.Z = _ctx_tmp_0x144 == 0u;
                ctx.R0 = _ctx_tmp_0x144;
                Memory.Write16(ctx.R4 + 10u, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(33746174u, true);
                goto after_59;
            }
            after_40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745920u, 3, true);
            // Tests the first stacked argument. Zero selects the single-region variant at label
            // after_52. Nonzero builds two alternative regions, at SP+348 and SP+284.
            ctx.R0 = Word(ctx.R13 + 792u);
            uint _ctx_tmp_0x148 = ctx.R0;
            uint _ctx_tmp_0x14C = 0u;
            uint _ctx_tmp_0x150 = _ctx_tmp_0x148 - _ctx_tmp_0x14C;
            ctx.N = (int)_ctx_tmp_0x150 < 0;
            ctx.Z = _ctx_tmp_0x150 == 0u;
            ctx.C = _ctx_tmp_0x148 >= _ctx_tmp_0x14C;
            ctx.V = (int)((_ctx_tmp_0x148 ^ _ctx_tmp_0x14C) & (_ctx_tmp_0x148 ^ _ctx_tmp_0x150)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746090u, true);
                goto after_52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33745920u, 3, true)
                + CPUTiming.FetchCycles(33745952u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746236u);
            ctx.R1 = 34582567u;
            // FUN_0200FBC4 receives SP+348, a literal-pool constant, the SP+412 region and the
            // first stacked argument in R3.
            ctx.R3 = Word(ctx.R13 + 792u);
            ctx.R0 = ctx.R13 + 348u;
            ctx.R2 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
            ctx.R14 = 33745959u;
            Recomp.PushActiveCall(33745958u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745958u))
                return;
            after_41:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745952u, 3, true);
            ctx.R0 = ctx.R13 + 348u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33745965u;
            Recomp.PushActiveCall(33745964u);
            // FUN_0200FD20's result for SP+348 is kept at SP+104. Each iteration passes SP+348
            // plus that value to FUN_0202D55C.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745964u))
                return;
            after_42:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745952u, 10, true);
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 104u, ctx.R0);
            // SP and SP+4 are the fifth and sixth argument slots for FUN_0202D55C, and both are
            // zero here. R5 = 0 also starts the loop index.
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746240u);
            ctx.R2 = 34582579u;
            ctx.R0 = ctx.R13 + 284u;
            ctx.R1 = ctx.R13 + 412u;
            uint _ctx_tmp_0x154 = 0u;
            ctx.N = (int)_ctx_tmp_0x154 < 0;
            ctx.Z = _ctx_tmp_0x154 == 0u;
            ctx.R3 = _ctx_tmp_0x154;
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 33745985u;
            Recomp.PushActiveCall(33745984u);
            // FUN_0202D55C receives SP+284, the SP+412 region, a literal-pool constant and R3 = 0.
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745984u))
                return;
            after_43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745984u, 3, true);
            ctx.R0 = ctx.R13 + 284u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33745991u;
            Recomp.PushActiveCall(33745990u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33745990u))
                return;
            after_44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745984u, 4, true);
            // FUN_0200FD20's result for SP+284 is kept at SP+108, the offset used for SP+284 in
            // the loop.
            Memory.Write32(ctx.R13 + 108u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 72u);
            // R7 is the count word of the SP+72 block, which is the number of iterations. A zero
            // count jumps straight to FUN_02026CE8.
            ctx.R7 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746084u, true);
            goto after_51;
            after_45:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33745984u, 9, true)
                + CPUTiming.FetchCycles(33746016u, 4, true);
            Recomp.NoteBlock(ctx, 33745998u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33745998u);
            }
            // Zeroes the fifth and sixth argument slots again. This happens before each of the two
            // FUN_0202D55C calls in every iteration.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 104u);
            ctx.R1 = ctx.R13 + 348u;
            // R0 = SP+348 + the saved offset, R1 = item R5 of the SP+76 array (R5*16 bytes in),
            // and R2 is a literal-pool constant. R6 keeps R5*16 so that the next call can use the
            // same item.
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Word(ctx.R13 + 76u);
            ctx.R6 = ctx.R5 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746244u);
            ctx.R2 = 34582585u;
            uint _ctx_tmp_0x158 = ctx.R1;
            uint _ctx_tmp_0x15C = ctx.R6;
            uint _ctx_tmp_0x160 = _ctx_tmp_0x158 + _ctx_tmp_0x15C;
            ctx.C = _ctx_tmp_0x160 < _ctx_tmp_0x158;
            ctx.V = (int)((_ctx_tmp_0x158 ^ _ctx_tmp_0x160) & (_ctx_tmp_0x15C ^ _ctx_tmp_0x160)) < 0;
            ctx.R1 = _ctx_tmp_0x160;
            uint _ctx_tmp_0x164 = 0u;
            ctx.N = (int)_ctx_tmp_0x164 < 0;
            ctx.Z = _ctx_tmp_0x164 == 0u;
            ctx.R3 = _ctx_tmp_0x164;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 33746025u;
            Recomp.PushActiveCall(33746024u);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746024u))
                return;
            after_46:;
            // The same item goes into SP+284 at its own offset from SP+108, with the same constant
            // and zero argument slots.
            Scheduler.Cycles += CPUTiming.FetchCycles(33746016u, 12, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 108u);
            ctx.R1 = ctx.R13 + 284u;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Word(ctx.R13 + 76u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746244u);
            ctx.R2 = 34582585u;
            uint _ctx_tmp_0x168 = ctx.R1;
            uint _ctx_tmp_0x16C = ctx.R6;
            uint _ctx_tmp_0x170 = _ctx_tmp_0x168 + _ctx_tmp_0x16C;
            ctx.C = _ctx_tmp_0x170 < _ctx_tmp_0x168;
            ctx.V = (int)((_ctx_tmp_0x168 ^ _ctx_tmp_0x170) & (_ctx_tmp_0x16C ^ _ctx_tmp_0x170)) < 0;
            ctx.R1 = _ctx_tmp_0x170;
            uint _ctx_tmp_0x174 = 0u;
            ctx.N = (int)_ctx_tmp_0x174 < 0;
            ctx.Z = _ctx_tmp_0x174 == 0u;
            ctx.R3 = _ctx_tmp_0x174;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 33746049u;
            Recomp.PushActiveCall(33746048u);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746048u))
                return;
            after_47:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746048u, 4, true);
            ctx.R0 = ctx.R13 + 348u;
            uint _ctx_tmp_0x178 = 0u;
            ctx.N = (int)_ctx_tmp_0x178 < 0;
            ctx.Z = _ctx_tmp_0x178 == 0u;
            ctx.R1 = _ctx_tmp_0x178;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 33746057u;
            Recomp.PushActiveCall(33746056u);
            // FUN_0202D504 is called with SP+348 and R1 = 0. A nonzero result selects SP+348 as
            // the source for FUN_020234A0, and zero selects SP+284.
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746056u))
                return;
            after_48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746048u, 3, true);
            ctx.R1 = ctx.R13 + 348u;
            uint _ctx_tmp_0x17C = ctx.R0;
            uint _ctx_tmp_0x180 = 0u;
            uint _ctx_tmp_0x184 = _ctx_tmp_0x17C - _ctx_tmp_0x180;
            ctx.Z = _ctx_tmp_0x184 == 0u;
            ctx.C = _ctx_tmp_0x17C >= _ctx_tmp_0x180;
            ctx.V = (int)((_ctx_tmp_0x17C ^ _ctx_tmp_0x180) & (_ctx_tmp_0x17C ^ _ctx_tmp_0x184)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746064u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33746048u, 1, true);
                ctx.R1 = ctx.R13 + 284u;
            }
            after_49:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746048u, 5, true);
            // FUN_020234A0 receives the saved R3 from SP+8, the chosen region, R2 = 1 and R3 = 0.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R2 = 1u;
            uint _ctx_tmp_0x188 = 0u;
            ctx.N = (int)_ctx_tmp_0x188 < 0;
            ctx.Z = _ctx_tmp_0x188 == 0u;
            ctx.R3 = _ctx_tmp_0x188;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
            ctx.R14 = 33746075u;
            Recomp.PushActiveCall(33746074u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746074u))
                return;
            after_50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746048u, 3, true)
                + CPUTiming.FetchCycles(33746080u, 2, true);
            // Stores the result at the SP+72 block + 4 + R5*4, which is word R5 after the count.
            // For example, R5 = 3 writes 16 bytes past the block's start.
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = Word(ctx.R13 + 72u);
            ctx.R5 = ctx.R5 + 1u;
            ctx.R1 = ctx.R1 + ctx.R2;
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            after_51:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746080u, 2, true);
            uint _ctx_tmp_0x18C = ctx.R5;
            uint _ctx_tmp_0x190 = ctx.R7;
            uint _ctx_tmp_0x194 = _ctx_tmp_0x18C - _ctx_tmp_0x190;
            ctx.N = (int)_ctx_tmp_0x194 < 0;
            ctx.Z = _ctx_tmp_0x194 == 0u;
            ctx.C = _ctx_tmp_0x18C >= _ctx_tmp_0x190;
            ctx.V = (int)((_ctx_tmp_0x18C ^ _ctx_tmp_0x190) & (_ctx_tmp_0x18C ^ _ctx_tmp_0x194)) < 0;
            // Unsigned test R5 < R7. Once every index is filled, control goes to FUN_02026CE8.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33745998u, true);
                goto after_45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746080u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746174u, true);
            goto after_59;
            after_52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746080u, 3, true);
            // In the single-region variant, FUN_0200FD20's result for SP+412 is kept in R7 as a
            // byte offset. R7 is not written again until the zero-byte store after the loop.
            ctx.R0 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33746097u;
            Recomp.PushActiveCall(33746096u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746096u))
                return;
            after_53:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746080u, 6, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746240u);
            ctx.R1 = 34582579u;
            uint _ctx_tmp_0x198 = ctx.R0;
            uint _ctx_tmp_0x19C = ctx.R7;
            // FUN_0200FD34 receives SP+412 + R7 and a literal-pool constant.
            uint _ctx_tmp_0x1A0 = _ctx_tmp_0x198 + _ctx_tmp_0x19C;
            ctx.N = (int)_ctx_tmp_0x1A0 < 0;
            ctx.Z = _ctx_tmp_0x1A0 == 0u;
            ctx.C = _ctx_tmp_0x1A0 < _ctx_tmp_0x198;
            ctx.V = (int)((_ctx_tmp_0x198 ^ _ctx_tmp_0x1A0) & (_ctx_tmp_0x19C ^ _ctx_tmp_0x1A0)) < 0;
            ctx.R0 = _ctx_tmp_0x1A0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33746109u;
            Recomp.PushActiveCall(33746108u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746108u))
                return;
            after_54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746080u, 2, true)
                + CPUTiming.FetchCycles(33746112u, 3, true);
            // FUN_0200FD34's result is kept at SP+112. R6 takes the count word of the SP+72 block,
            // and R5 counts from 0.
            Memory.Write32(ctx.R13 + 112u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 72u);
            ctx.R5 = 0u;
            ctx.R6 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746164u, true);
            goto after_58;
            after_55:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746112u, 12, true);
            Recomp.NoteBlock(ctx, 33746118u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33746118u);
            }
            // Both stacked argument slots are zeroed before each FUN_0202D55C call in this loop as
            // well.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 112u);
            ctx.R1 = Word(ctx.R13 + 76u);
            ctx.R2 = ctx.R5 << 4;
            ctx.R1 = ctx.R1 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746248u);
            ctx.R2 = 34582560u;
            uint _ctx_tmp_0x1A4 = ctx.R0;
            uint _ctx_tmp_0x1A8 = 5u;
            // R0 = the SP+112 value + 5. For example, a saved value of 0x100 gives 0x105. R1 is
            // item R5 of the SP+76 array, and R2 is a literal-pool constant.
            uint _ctx_tmp_0x1AC = _ctx_tmp_0x1A4 + _ctx_tmp_0x1A8;
            ctx.C = _ctx_tmp_0x1AC < _ctx_tmp_0x1A4;
            ctx.V = (int)((_ctx_tmp_0x1A4 ^ _ctx_tmp_0x1AC) & (_ctx_tmp_0x1A8 ^ _ctx_tmp_0x1AC)) < 0;
            ctx.R0 = _ctx_tmp_0x1AC;
            uint _ctx_tmp_0x1B0 = 0u;
            ctx.N = (int)_ctx_tmp_0x1B0 < 0;
            ctx.Z = _ctx_tmp_0x1B0 == 0u;
            ctx.R3 = _ctx_tmp_0x1B0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 33746143u;
            Recomp.PushActiveCall(33746142u);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746142u))
                return;
            after_56:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746112u, 1, true)
                + CPUTiming.FetchCycles(33746144u, 5, true);
            // Unlike the two-region variant, FUN_020234A0 always receives SP+412 as its source
            // here, together with the saved R3, 1 and 0.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R13 + 412u;
            ctx.R2 = 1u;
            uint _ctx_tmp_0x1B4 = 0u;
            ctx.N = (int)_ctx_tmp_0x1B4 < 0;
            ctx.Z = _ctx_tmp_0x1B4 == 0u;
            ctx.R3 = _ctx_tmp_0x1B4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
            ctx.R14 = 33746155u;
            Recomp.PushActiveCall(33746154u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746154u))
                return;
            after_57:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746144u, 5, true);
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = Word(ctx.R13 + 72u);
            ctx.R5 = ctx.R5 + 1u;
            ctx.R1 = ctx.R1 + ctx.R2;
            // The result is stored as word R5 after the count of the SP+72 block, as in the
            // two-region loop.
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            after_58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746144u, 2, true);
            uint _ctx_tmp_0x1B8 = ctx.R5;
            uint _ctx_tmp_0x1BC = ctx.R6;
            uint _ctx_tmp_0x1C0 = _ctx_tmp_0x1B8 - _ctx_tmp_0x1BC;
            ctx.C = _ctx_tmp_0x1B8 >= _ctx_tmp_0x1BC;
            ctx.V = (int)((_ctx_tmp_0x1B8 ^ _ctx_tmp_0x1BC) & (_ctx_tmp_0x1B8 ^ _ctx_tmp_0x1C0)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746118u, true);
                goto after_55;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746144u, 3, true);
            uint _ctx_tmp_0x1C4 = 0u;
            ctx.N = (int)_ctx_tmp_0x1C4 < 0;
            ctx.Z = _ctx_tmp_0x1C4 == 0u;
            ctx.R1 = _ctx_tmp_0x1C4;
            ctx.R0 = ctx.R13 + 412u;
            // After the loop, a zero byte is written at SP+412 + R7, the offset FUN_0200FD20
            // returned before the loop.
            Memory.Write8(ctx.R0 + ctx.R7, (byte)(ctx.R1));
            after_59:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746144u, 1, true)
                + CPUTiming.FetchCycles(33746176u, 2, true);
            // Reached from all three ends of the bit-3 section. R0 is the SP+76 value returned by
            // FUN_0202DE7C.
            ctx.R0 = Word(ctx.R13 + 76u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33746181u;
            Recomp.PushActiveCall(33746180u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746180u))
                return;
            after_60:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746176u, 3, true);
            // Both the bit-3 path and the skip path meet here. The rebased header word at R4+20
            // goes to FUN_0201EA2C.
            ctx.R0 = Word(ctx.R4 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33679916u, true);
            ctx.R14 = 33746187u;
            Recomp.PushActiveCall(33746186u);
            Funcs.FUN_0201EA2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746186u))
                return;
            after_61:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746176u, 4, true);
            // FUN_0201EA2C's result is kept at SP+40. Each FUN_0202E8F0 call below receives it
            // together with an entry index.
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 792u);
            uint _ctx_tmp_0x1C8 = ctx.R0;
            uint _ctx_tmp_0x1CC = 0u;
            uint _ctx_tmp_0x1D0 = _ctx_tmp_0x1C8 - _ctx_tmp_0x1CC;
            ctx.N = (int)_ctx_tmp_0x1D0 < 0;
            ctx.Z = _ctx_tmp_0x1D0 == 0u;
            ctx.C = _ctx_tmp_0x1C8 >= _ctx_tmp_0x1CC;
            ctx.V = (int)((_ctx_tmp_0x1C8 ^ _ctx_tmp_0x1CC) & (_ctx_tmp_0x1C8 ^ _ctx_tmp_0x1D0)) < 0;
            // Tests the first stacked argument again. Zero selects the single-region variant at
            // label after_83.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746436u, true);
                goto after_83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746176u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746236u);
            ctx.R1 = 34582567u;
            // FUN_0200FBC4 builds into SP+220 this time, with the same constant, SP+412 and
            // stacked argument as before. SP+220 and SP+156 take the roles that SP+348 and SP+284
            // had above.
            ctx.R3 = Word(ctx.R13 + 792u);
            ctx.R0 = ctx.R13 + 220u;
            ctx.R2 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
            ctx.R14 = 33746207u;
            Recomp.PushActiveCall(33746206u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746206u))
                return;
            after_62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746176u, 1, true)
                + CPUTiming.FetchCycles(33746208u, 2, true);
            ctx.R0 = ctx.R13 + 220u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33746213u;
            Recomp.PushActiveCall(33746212u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746212u))
                return;
            after_63:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746208u, 5, true);
            ctx.R6 = 0u;
            // SP+116 keeps FUN_0200FD20's result for SP+220, the offset used for SP+220 in each
            // iteration.
            Memory.Write32(ctx.R13 + 116u, ctx.R0);
            // R6 is zero here. It serves as the value for both stacked argument slots and as the
            // outer loop's starting index.
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746240u);
            ctx.R2 = 34582579u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33746252u, true);
            // This label is entered only by falling through or by a resume. The jump charge just
            // before it covers the branch that leads here.
            after_64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746240u, 6, true);
            ctx.R0 = ctx.R13 + 156u;
            ctx.R1 = ctx.R13 + 412u;
            uint _ctx_tmp_0x1D4 = 0u;
            ctx.N = (int)_ctx_tmp_0x1D4 < 0;
            ctx.Z = _ctx_tmp_0x1D4 == 0u;
            ctx.R3 = _ctx_tmp_0x1D4;
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 33746265u;
            Recomp.PushActiveCall(33746264u);
            // FUN_0202D55C fills SP+156 from the SP+412 region with the constant loaded into R2
            // and R3 = 0.
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746264u))
                return;
            after_65:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746240u, 3, true);
            ctx.R0 = ctx.R13 + 156u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33746271u;
            Recomp.PushActiveCall(33746270u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746270u))
                return;
            after_66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746240u, 1, true)
                + CPUTiming.FetchCycles(33746272u, 3, true);
            // SP+120 keeps the FUN_0200FD20 offset for SP+156. The entry count byte at R4+8 is
            // kept at SP+36.
            Memory.Write32(ctx.R13 + 120u, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746428u, true);
            goto after_82;
            after_67:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746272u, 4, true);
            Recomp.NoteBlock(ctx, 33746278u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33746278u);
            }
            // For entry R6, FUN_0202E8F0 receives the SP+40 value and R6. Its result goes straight
            // to FUN_0202E8DC in R0.
            ctx.R0 = Word(ctx.R13 + 40u);
            uint _ctx_tmp_0x1D8 = ctx.R6;
            uint _ctx_tmp_0x1DC = 0u;
            uint _ctx_tmp_0x1E0 = _ctx_tmp_0x1D8 + _ctx_tmp_0x1DC;
            ctx.N = (int)_ctx_tmp_0x1E0 < 0;
            ctx.Z = _ctx_tmp_0x1E0 == 0u;
            ctx.C = _ctx_tmp_0x1E0 < _ctx_tmp_0x1D8;
            ctx.V = (int)((_ctx_tmp_0x1D8 ^ _ctx_tmp_0x1E0) & (_ctx_tmp_0x1DC ^ _ctx_tmp_0x1E0)) < 0;
            ctx.R1 = _ctx_tmp_0x1E0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745136u, true);
            ctx.R14 = 33746287u;
            Recomp.PushActiveCall(33746286u);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746286u))
                return;
            after_68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746272u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745116u, true);
            ctx.R14 = 33746291u;
            Recomp.PushActiveCall(33746290u);
            Funcs.FUN_0202E8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746290u))
                return;
            after_69:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746272u, 7, true)
                + CPUTiming.FetchCycles(33746304u, 3, true);
            // FUN_0202E8DC's result is kept at SP+32, and each call for this entry's elements
            // passes it as R0.
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = ctx.R6 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            // R1 is the rebased first word of entry R6, at R4+48 + R6*16. It points at a count
            // word, kept at SP+28, followed by 8-byte elements starting at +4, whose address is
            // kept at SP+124.
            ctx.R1 = Word(ctx.R0 + 48u);
            ctx.R5 = 0u;
            ctx.R0 = Word(ctx.R1);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = ctx.R1 + 4u;
            Memory.Write32(ctx.R13 + 124u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746420u, true);
            goto after_81;
            after_70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746304u, 9, true);
            Recomp.NoteBlock(ctx, 33746310u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33746310u);
            }
            ctx.R1 = Word(ctx.R13 + 124u);
            // R7 is element R5's address, R5*8 bytes past SP+124. R5*8 is also spilled to SP+128
            // for the store after the calls.
            ctx.R0 = ctx.R5 << 3;
            ctx.R7 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 128u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 32u);
            uint _ctx_tmp_0x1E4 = ctx.R5;
            uint _ctx_tmp_0x1E8 = 0u;
            uint _ctx_tmp_0x1EC = _ctx_tmp_0x1E4 + _ctx_tmp_0x1E8;
            ctx.N = (int)_ctx_tmp_0x1EC < 0;
            ctx.Z = _ctx_tmp_0x1EC == 0u;
            ctx.C = _ctx_tmp_0x1EC < _ctx_tmp_0x1E4;
            ctx.V = (int)((_ctx_tmp_0x1E4 ^ _ctx_tmp_0x1EC) & (_ctx_tmp_0x1E8 ^ _ctx_tmp_0x1EC)) < 0;
            ctx.R1 = _ctx_tmp_0x1EC;
            // FUN_0202E374 receives the SP+32 value, R5 and the address SP+544. Its result is kept
            // at SP+132 for the test below.
            ctx.R2 = ctx.R13 + 544u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743732u, true);
            ctx.R14 = 33746329u;
            Recomp.PushActiveCall(33746328u);
            Funcs.FUN_0202E374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746328u))
                return;
            after_71:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746304u, 4, true)
                + CPUTiming.FetchCycles(33746336u, 1, true);
            Memory.Write32(ctx.R13 + 132u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 32u);
            uint _ctx_tmp_0x1F0 = ctx.R5;
            uint _ctx_tmp_0x1F4 = 0u;
            uint _ctx_tmp_0x1F8 = _ctx_tmp_0x1F0 + _ctx_tmp_0x1F4;
            ctx.N = (int)_ctx_tmp_0x1F8 < 0;
            ctx.Z = _ctx_tmp_0x1F8 == 0u;
            ctx.C = _ctx_tmp_0x1F8 < _ctx_tmp_0x1F0;
            ctx.V = (int)((_ctx_tmp_0x1F0 ^ _ctx_tmp_0x1F8) & (_ctx_tmp_0x1F4 ^ _ctx_tmp_0x1F8)) < 0;
            ctx.R1 = _ctx_tmp_0x1F8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745164u, true);
            ctx.R14 = 33746339u;
            Recomp.PushActiveCall(33746338u);
            // FUN_0202E90C receives the same SP+32 value and R5. Its result goes into the
            // element's first word.
            Funcs.FUN_0202E90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746338u))
                return;
            after_72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746336u, 8, true);
            ctx.R2 = Word(ctx.R13 + 124u);
            ctx.R1 = Word(ctx.R13 + 128u);
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Word(ctx.R13 + 132u);
            ctx.R0 = ~ctx.R0;
            // A FUN_0202E374 result of 0xFFFFFFFF sets the element's second word to 0 and skips
            // all region calls for this element.
            uint _ctx_tmp_0x1FC = ctx.R1 - ctx.R0;
            ctx.Z = _ctx_tmp_0x1FC == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746414u, true);
                goto after_79;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746336u, 6, true);
            // FUN_0200FD34 is called for SP+220 at its saved offset and then for SP+156 at its
            // saved offset. Both calls receive SP+548, 4 bytes past the address given to
            // FUN_0202E374, as the second argument.
            ctx.R0 = Word(ctx.R13 + 116u);
            ctx.R1 = ctx.R13 + 220u;
            uint _ctx_tmp_0x200 = ctx.R1;
            uint _ctx_tmp_0x204 = ctx.R0;
            uint _ctx_tmp_0x208 = _ctx_tmp_0x200 + _ctx_tmp_0x204;
            ctx.N = (int)_ctx_tmp_0x208 < 0;
            ctx.Z = _ctx_tmp_0x208 == 0u;
            ctx.C = _ctx_tmp_0x208 < _ctx_tmp_0x200;
            ctx.V = (int)((_ctx_tmp_0x200 ^ _ctx_tmp_0x208) & (_ctx_tmp_0x204 ^ _ctx_tmp_0x208)) < 0;
            ctx.R0 = _ctx_tmp_0x208;
            ctx.R1 = ctx.R13 + 548u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33746367u;
            Recomp.PushActiveCall(33746366u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746366u))
                return;
            after_73:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746336u, 1, true)
                + CPUTiming.FetchCycles(33746368u, 5, true);
            ctx.R0 = Word(ctx.R13 + 120u);
            ctx.R1 = ctx.R13 + 156u;
            uint _ctx_tmp_0x20C = ctx.R1;
            uint _ctx_tmp_0x210 = ctx.R0;
            uint _ctx_tmp_0x214 = _ctx_tmp_0x20C + _ctx_tmp_0x210;
            ctx.N = (int)_ctx_tmp_0x214 < 0;
            ctx.Z = _ctx_tmp_0x214 == 0u;
            ctx.C = _ctx_tmp_0x214 < _ctx_tmp_0x20C;
            ctx.V = (int)((_ctx_tmp_0x20C ^ _ctx_tmp_0x214) & (_ctx_tmp_0x210 ^ _ctx_tmp_0x214)) < 0;
            ctx.R0 = _ctx_tmp_0x214;
            ctx.R1 = ctx.R13 + 548u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33746379u;
            Recomp.PushActiveCall(33746378u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746378u))
                return;
            after_74:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746368u, 4, true);
            ctx.R0 = ctx.R13 + 220u;
            uint _ctx_tmp_0x218 = 0u;
            ctx.N = (int)_ctx_tmp_0x218 < 0;
            ctx.Z = _ctx_tmp_0x218 == 0u;
            ctx.R1 = _ctx_tmp_0x218;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 33746387u;
            Recomp.PushActiveCall(33746386u);
            // FUN_0202D504 is called with SP+220 and 0. A nonzero result keeps SP+220 as the
            // source, and zero switches to SP+156.
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746386u))
                return;
            after_75:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746368u, 3, true);
            ctx.R1 = ctx.R13 + 220u;
            uint _ctx_tmp_0x21C = ctx.R0;
            uint _ctx_tmp_0x220 = 0u;
            uint _ctx_tmp_0x224 = _ctx_tmp_0x21C - _ctx_tmp_0x220;
            ctx.Z = _ctx_tmp_0x224 == 0u;
            ctx.C = _ctx_tmp_0x21C >= _ctx_tmp_0x220;
            ctx.V = (int)((_ctx_tmp_0x21C ^ _ctx_tmp_0x220) & (_ctx_tmp_0x21C ^ _ctx_tmp_0x224)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746394u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33746368u, 1, true);
                ctx.R1 = ctx.R13 + 156u;
            }
            after_76:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746368u, 3, true)
                + CPUTiming.FetchCycles(33746400u, 2, true);
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R2 = 1u;
            uint _ctx_tmp_0x228 = 0u;
            ctx.N = (int)_ctx_tmp_0x228 < 0;
            ctx.Z = _ctx_tmp_0x228 == 0u;
            ctx.R3 = _ctx_tmp_0x228;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
            ctx.R14 = 33746405u;
            Recomp.PushActiveCall(33746404u);
            // FUN_020234A0 receives the saved R3, the chosen region, 1 and 0.
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746404u))
                return;
            after_77:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 4, true);
            // The result goes into the element's second word. The element's address is then passed
            // to FUN_0202E928.
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            uint _ctx_tmp_0x22C = ctx.R7;
            uint _ctx_tmp_0x230 = 0u;
            uint _ctx_tmp_0x234 = _ctx_tmp_0x22C + _ctx_tmp_0x230;
            ctx.N = (int)_ctx_tmp_0x234 < 0;
            ctx.Z = _ctx_tmp_0x234 == 0u;
            ctx.C = _ctx_tmp_0x234 < _ctx_tmp_0x22C;
            ctx.V = (int)((_ctx_tmp_0x22C ^ _ctx_tmp_0x234) & (_ctx_tmp_0x230 ^ _ctx_tmp_0x234)) < 0;
            ctx.R0 = _ctx_tmp_0x234;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 33746413u;
            Recomp.PushActiveCall(33746412u);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746412u))
                return;
            after_78:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746418u, true);
            goto after_80;
            after_79:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 2, true);
            ctx.R0 = 0u;
            // Second word for an element whose FUN_0202E374 result was 0xFFFFFFFF.
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            after_80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 1, true);
            // Moves on to the next element. The test compares R5 unsigned with the count at SP+28.
            ctx.R5 = ctx.R5 + 1u;
            after_81:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 3, true);
            ctx.R0 = Word(ctx.R13 + 28u);
            uint _ctx_tmp_0x238 = ctx.R5;
            uint _ctx_tmp_0x23C = ctx.R0;
            ctx.C = _ctx_tmp_0x238 >= _ctx_tmp_0x23C;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746310u, true);
                goto after_70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 1, true);
            // Moves on to the next entry. The test compares R6 unsigned with the count byte kept
            // at SP+36.
            ctx.R6 = ctx.R6 + 1u;
            after_82:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746400u, 2, true)
                + CPUTiming.FetchCycles(33746432u, 1, true);
            ctx.R0 = Word(ctx.R13 + 36u);
            uint _ctx_tmp_0x240 = ctx.R6;
            uint _ctx_tmp_0x244 = ctx.R0;
            uint _ctx_tmp_0x248 = _ctx_tmp_0x240 - _ctx_tmp_0x244;
            ctx.C = _ctx_tmp_0x240 >= _ctx_tmp_0x244;
            ctx.V = (int)((_ctx_tmp_0x240 ^ _ctx_tmp_0x244) & (_ctx_tmp_0x240 ^ _ctx_tmp_0x248)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746278u, true);
                goto after_67;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746432u, 1, true);
            // Skips the single-region variant and goes straight to the final marking.
            Scheduler.Cycles += CPUTiming.JumpCycles(33746600u, true);
            goto after_99;
            after_83:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746432u, 3, true);
            // This is the single-region version of the entry loop. SP+412's FUN_0200FD20 result is
            // kept at SP+136 as an offset.
            ctx.R0 = ctx.R13 + 412u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 33746443u;
            Recomp.PushActiveCall(33746442u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746442u))
                return;
            after_84:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746432u, 6, true);
            ctx.R1 = ctx.R13 + 412u;
            Memory.Write32(ctx.R13 + 136u, ctx.R0);
            uint _ctx_tmp_0x24C = ctx.R1;
            uint _ctx_tmp_0x250 = ctx.R0;
            uint _ctx_tmp_0x254 = _ctx_tmp_0x24C + _ctx_tmp_0x250;
            ctx.N = (int)_ctx_tmp_0x254 < 0;
            ctx.Z = _ctx_tmp_0x254 == 0u;
            ctx.C = _ctx_tmp_0x254 < _ctx_tmp_0x24C;
            ctx.V = (int)((_ctx_tmp_0x24C ^ _ctx_tmp_0x254) & (_ctx_tmp_0x250 ^ _ctx_tmp_0x254)) < 0;
            ctx.R0 = _ctx_tmp_0x254;
            // FUN_0200FD34 receives SP+412 plus that offset and a constant. The constant is read
            // from a different pool slot at 33746628, which holds the same value used earlier.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33746628u);
            ctx.R1 = 34582579u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33746455u;
            Recomp.PushActiveCall(33746454u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746454u))
                return;
            after_85:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746432u, 5, true);
            // FUN_0200FD34's result is kept at SP+140. The entry count byte is kept at SP+24, and
            // R6 starts at 0.
            Memory.Write32(ctx.R13 + 140u, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746586u, true);
            goto after_98;
            after_86:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746464u, 4, true);
            Recomp.NoteBlock(ctx, 33746464u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33746464u);
            }
            // For entry R6, the FUN_0202E8F0 and FUN_0202E8DC results are chained as in the
            // two-region loop, and the final result is kept at SP+20.
            ctx.R0 = Word(ctx.R13 + 40u);
            uint _ctx_tmp_0x258 = ctx.R6;
            uint _ctx_tmp_0x25C = 0u;
            uint _ctx_tmp_0x260 = _ctx_tmp_0x258 + _ctx_tmp_0x25C;
            ctx.N = (int)_ctx_tmp_0x260 < 0;
            ctx.Z = _ctx_tmp_0x260 == 0u;
            ctx.C = _ctx_tmp_0x260 < _ctx_tmp_0x258;
            ctx.V = (int)((_ctx_tmp_0x258 ^ _ctx_tmp_0x260) & (_ctx_tmp_0x25C ^ _ctx_tmp_0x260)) < 0;
            ctx.R1 = _ctx_tmp_0x260;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745136u, true);
            ctx.R14 = 33746473u;
            Recomp.PushActiveCall(33746472u);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746472u))
                return;
            after_87:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746464u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745116u, true);
            ctx.R14 = 33746477u;
            Recomp.PushActiveCall(33746476u);
            Funcs.FUN_0202E8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746476u))
                return;
            after_88:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746464u, 10, true);
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = ctx.R6 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            // The rebased first word of entry R6 gives the element count, kept at SP+16, and the
            // element array at +4, whose address is kept at SP+144.
            ctx.R1 = Word(ctx.R0 + 48u);
            ctx.R5 = 0u;
            ctx.R0 = Word(ctx.R1);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R1 + 4u;
            Memory.Write32(ctx.R13 + 144u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746578u, true);
            goto after_97;
            after_89:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746496u, 9, true);
            Recomp.NoteBlock(ctx, 33746496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33746496u);
            }
            ctx.R1 = Word(ctx.R13 + 144u);
            ctx.R0 = ctx.R5 << 3;
            // R7 is the address of element R5. R5*8 is spilled to SP+148 for the store after the
            // calls.
            ctx.R7 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 148u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 20u);
            uint _ctx_tmp_0x264 = ctx.R5;
            uint _ctx_tmp_0x268 = 0u;
            uint _ctx_tmp_0x26C = _ctx_tmp_0x264 + _ctx_tmp_0x268;
            ctx.N = (int)_ctx_tmp_0x26C < 0;
            ctx.Z = _ctx_tmp_0x26C == 0u;
            ctx.C = _ctx_tmp_0x26C < _ctx_tmp_0x264;
            ctx.V = (int)((_ctx_tmp_0x264 ^ _ctx_tmp_0x26C) & (_ctx_tmp_0x268 ^ _ctx_tmp_0x26C)) < 0;
            ctx.R1 = _ctx_tmp_0x26C;
            // FUN_0202E374 receives SP+476 as its third argument in this variant, and its result
            // is kept at SP+152.
            ctx.R2 = ctx.R13 + 476u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743732u, true);
            ctx.R14 = 33746515u;
            Recomp.PushActiveCall(33746514u);
            Funcs.FUN_0202E374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746514u))
                return;
            after_90:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746496u, 5, true);
            Memory.Write32(ctx.R13 + 152u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 20u);
            uint _ctx_tmp_0x270 = ctx.R5;
            uint _ctx_tmp_0x274 = 0u;
            uint _ctx_tmp_0x278 = _ctx_tmp_0x270 + _ctx_tmp_0x274;
            ctx.N = (int)_ctx_tmp_0x278 < 0;
            ctx.Z = _ctx_tmp_0x278 == 0u;
            ctx.C = _ctx_tmp_0x278 < _ctx_tmp_0x270;
            ctx.V = (int)((_ctx_tmp_0x270 ^ _ctx_tmp_0x278) & (_ctx_tmp_0x274 ^ _ctx_tmp_0x278)) < 0;
            ctx.R1 = _ctx_tmp_0x278;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745164u, true);
            ctx.R14 = 33746525u;
            Recomp.PushActiveCall(33746524u);
            Funcs.FUN_0202E90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746524u))
                return;
            after_91:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746496u, 2, true)
                + CPUTiming.FetchCycles(33746528u, 6, true);
            ctx.R2 = Word(ctx.R13 + 144u);
            ctx.R1 = Word(ctx.R13 + 148u);
            // FUN_0202E90C's result goes into the element's first word. A FUN_0202E374 result of
            // 0xFFFFFFFF zeroes the second word instead of filling it.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Word(ctx.R13 + 152u);
            ctx.R0 = ~ctx.R0;
            uint _ctx_tmp_0x27C = ctx.R1 - ctx.R0;
            ctx.Z = _ctx_tmp_0x27C == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746572u, true);
                goto after_95;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746528u, 5, true);
            // R0 = the SP+140 value + 5, and R1 = SP+480, 4 bytes past the SP+476 address given to
            // FUN_0202E374.
            ctx.R0 = Word(ctx.R13 + 140u);
            ctx.R1 = ctx.R13 + 480u;
            uint _ctx_tmp_0x280 = ctx.R0;
            uint _ctx_tmp_0x284 = 5u;
            uint _ctx_tmp_0x288 = _ctx_tmp_0x280 + _ctx_tmp_0x284;
            ctx.N = (int)_ctx_tmp_0x288 < 0;
            ctx.Z = _ctx_tmp_0x288 == 0u;
            ctx.C = _ctx_tmp_0x288 < _ctx_tmp_0x280;
            ctx.V = (int)((_ctx_tmp_0x280 ^ _ctx_tmp_0x288) & (_ctx_tmp_0x284 ^ _ctx_tmp_0x288)) < 0;
            ctx.R0 = _ctx_tmp_0x288;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33746551u;
            Recomp.PushActiveCall(33746550u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746550u))
                return;
            after_92:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746528u, 5, true)
                + CPUTiming.FetchCycles(33746560u, 1, true);
            // FUN_020234A0 always receives SP+412 as its source here, together with the saved R3,
            // 1 and 0.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R13 + 412u;
            ctx.R2 = 1u;
            uint _ctx_tmp_0x28C = 0u;
            ctx.N = (int)_ctx_tmp_0x28C < 0;
            ctx.Z = _ctx_tmp_0x28C == 0u;
            ctx.R3 = _ctx_tmp_0x28C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
            ctx.R14 = 33746563u;
            Recomp.PushActiveCall(33746562u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746562u))
                return;
            after_93:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 4, true);
            // The result goes into the element's second word. FUN_0202E928 then receives the
            // element's address.
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            uint _ctx_tmp_0x290 = ctx.R7;
            uint _ctx_tmp_0x294 = 0u;
            uint _ctx_tmp_0x298 = _ctx_tmp_0x290 + _ctx_tmp_0x294;
            ctx.N = (int)_ctx_tmp_0x298 < 0;
            ctx.Z = _ctx_tmp_0x298 == 0u;
            ctx.C = _ctx_tmp_0x298 < _ctx_tmp_0x290;
            ctx.V = (int)((_ctx_tmp_0x290 ^ _ctx_tmp_0x298) & (_ctx_tmp_0x294 ^ _ctx_tmp_0x298)) < 0;
            ctx.R0 = _ctx_tmp_0x298;
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 33746571u;
            Recomp.PushActiveCall(33746570u);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746570u))
                return;
            after_94:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33746576u, true);
            goto after_96;
            after_95:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            after_96:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 1, true);
            // Moves on to the next element. The test compares R5 unsigned with the count at SP+16.
            ctx.R5 = ctx.R5 + 1u;
            after_97:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 3, true);
            ctx.R0 = Word(ctx.R13 + 16u);
            uint _ctx_tmp_0x29C = ctx.R5;
            uint _ctx_tmp_0x2A0 = ctx.R0;
            ctx.C = _ctx_tmp_0x29C >= _ctx_tmp_0x2A0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746496u, true);
                goto after_89;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 1, true);
            // Moves on to the next entry. The test compares R6 unsigned with the count at SP+24.
            ctx.R6 = ctx.R6 + 1u;
            after_98:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746560u, 3, true);
            ctx.R0 = Word(ctx.R13 + 24u);
            uint _ctx_tmp_0x2A4 = ctx.R6;
            uint _ctx_tmp_0x2A8 = ctx.R0;
            uint _ctx_tmp_0x2AC = _ctx_tmp_0x2A4 - _ctx_tmp_0x2A8;
            ctx.C = _ctx_tmp_0x2A4 >= _ctx_tmp_0x2A8;
            ctx.V = (int)((_ctx_tmp_0x2A4 ^ _ctx_tmp_0x2A8) & (_ctx_tmp_0x2A4 ^ _ctx_tmp_0x2AC)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33746464u, true);
                goto after_86;
            }
            // After the loops, a zero byte is written at SP+412 plus the offset saved at SP+136.
            Scheduler.Cycles += CPUTiming.FetchCycles(33746592u, 4, true);
            ctx.R0 = Word(ctx.R13 + 136u);
            ctx.R2 = 0u;
            ctx.R1 = ctx.R13 + 412u;
            Memory.Write8(ctx.R1 + ctx.R0, (byte)(ctx.R2));
            after_99:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33746592u, 10, true);
            // Final marking, reached by both variants and by the path that skipped the bit-3
            // section. The structure's first word is set to 1.
            ctx.R0 = 1u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 10u;
            ctx.R1 = Halfword(ctx.R4 + 10u);
            // 10 << 12 is 0xA000, which sets bits 13 and 15 of the halfword at R4+10. The shifter
            // carry is bit 20 of 10, which is 0.
            uint _ctx_tmp_0x2B0 = ctx.R0 << 12;
            ctx.C = (ctx.R0 & 1048576u) != 0u;
            ctx.R0 = _ctx_tmp_0x2B0;
            uint _ctx_tmp_0x2B4 = ctx.R0 | ctx.R1;
            ctx.N = (int)_ctx_tmp_0x2B4 < 0;
            ctx.Z = _ctx_tmp_0x2B4 == 0u;
            ctx.R0 = _ctx_tmp_0x2B4;
            Memory.Write16(ctx.R4 + 10u, (ushort)(ctx.R0));
            ctx.R0 = ctx.R13 + 612u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33746621u;
            Recomp.PushActiveCall(33746620u);
            // FUN_0202E040 receives SP+612, the region that FUN_0202E01C set up at the start.
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33746620u))
                return;
            after_100:;
            // One extra cycle is added on top of the fetch charges for the last stretch.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33746592u, 2, true)
                + CPUTiming.FetchCycles(33746624u, 2, true);
            uint _ctx_tmp_0x2B8 = ctx.R4;
            uint _ctx_tmp_0x2BC = 0u;
            uint _ctx_tmp_0x2C0 = _ctx_tmp_0x2B8 + _ctx_tmp_0x2BC;
            ctx.N = (int)_ctx_tmp_0x2C0 < 0;
            ctx.Z = _ctx_tmp_0x2C0 == 0u;
            ctx.C = _ctx_tmp_0x2C0 < _ctx_tmp_0x2B8;
            ctx.V = (int)((_ctx_tmp_0x2B8 ^ _ctx_tmp_0x2C0) & (_ctx_tmp_0x2BC ^ _ctx_tmp_0x2C0)) < 0;
            // The return value is R0 = R4, the incoming R1. The add of zero sets N, Z, C and V as
            // a flag-setting move would.
            ctx.R0 = _ctx_tmp_0x2C0;
            // Releases the 772 bytes of locals, so SP points at the five words saved by the
            // prologue.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 264u;
            uint _ctx_tmp_0x2C4 = ctx.R13;
            uint _ctx_tmp_0x2C8 = _ctx_tmp_0x2C4;
            // Pops R4 to R7 and the saved return address from the same five slots, at the same
            // offsets the prologue used.
            ctx.R4 = Memory.Read32(_ctx_tmp_0x2C8);
            ctx.R5 = Memory.Read32(_ctx_tmp_0x2C8 + 4u);
            ctx.R6 = Memory.Read32(_ctx_tmp_0x2C8 + 8u);
            ctx.R7 = Memory.Read32(_ctx_tmp_0x2C8 + 12u);
            uint _ctx_tmp_0x2CC = Memory.Read32(_ctx_tmp_0x2C8 + 16u);
            // Applies the cycle credit for the five-word load, matching the credit taken for the
            // prologue's store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_tmp_0x2C8, 5, false);
            // SP returns to the caller's value, 792 bytes above the frame's low end.
            ctx.R13 = _ctx_tmp_0x2C4 + 20u;
            // Charges the jump to the popped address, with bit 0 of that address passed as the
            // second argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_tmp_0x2CC, (_ctx_tmp_0x2CC & 1u) != 0u);
            // A popped address equal to the entry R14, ignoring bit 0, returns normally. Any other
            // value is dispatched below.
            if ((_ctx_tmp_0x2CC & ~1u) != _ctx_tmp_0x4)
            {
                uint _ctx_tmp_0x2D0;
                // A popped address that is a label in this body continues there, with the
                // registers and SP just restored.
                switch (_ctx_tmp_0x2CC & ~1u)
                {
                case 33745480u:
                    goto after_5;
                case 33745484u:
                    goto after_6;
                case 33745514u:
                    goto after_10;
                case 33745526u:
                    goto after_11;
                case 33745548u:
                    goto after_12;
                case 33745564u:
                    goto after_13;
                case 33745574u:
                    goto after_14;
                case 33745596u:
                    goto after_15;
                case 33745612u:
                    goto after_16;
                case 33745648u:
                    goto after_18;
                case 33745656u:
                    goto after_19;
                case 33745668u:
                    goto after_20;
                case 33745674u:
                    goto after_21;
                case 33745684u:
                    goto after_22;
                case 33745690u:
                    goto after_23;
                case 33745712u:
                    goto after_25;
                case 33745754u:
                    goto after_29;
                case 33745774u:
                    goto after_30;
                case 33745802u:
                    goto after_31;
                case 33745828u:
                    goto after_32;
                case 33745880u:
                    goto after_33;
                case 33745890u:
                    goto after_34;
                case 33745900u:
                    goto after_35;
                case 33745906u:
                    goto after_36;
                case 33745908u:
                    goto after_37;
                case 33745914u:
                    goto after_38;
                case 33745916u:
                    goto after_39;
                case 33745940u:
                    goto after_40;
                case 33745998u:
                    goto after_45;
                case 33746064u:
                    goto after_49;
                case 33746084u:
                    goto after_51;
                case 33746090u:
                    goto after_52;
                case 33746118u:
                    goto after_55;
                case 33746164u:
                    goto after_58;
                case 33746174u:
                    goto after_59;
                case 33746180u:
                    goto after_60;
                case 33746252u:
                    goto after_64;
                case 33746278u:
                    goto after_67;
                case 33746310u:
                    goto after_70;
                case 33746394u:
                    goto after_76;
                case 33746414u:
                    goto after_79;
                case 33746418u:
                    goto after_80;
                case 33746420u:
                    goto after_81;
                case 33746428u:
                    goto after_82;
                case 33746436u:
                    goto after_83;
                case 33746464u:
                    goto after_86;
                case 33746496u:
                    goto after_89;
                case 33746572u:
                    goto after_95;
                case 33746576u:
                    goto after_96;
                case 33746578u:
                    goto after_97;
                case 33746586u:
                    goto after_98;
                case 33746600u:
                    goto after_99;
                default: break;
                }
                // Unsigned subtraction tests the range from entry+2 to entry+1223, that is,
                // 33745410 to 33746631. An address in that range that matched no label throws
                // JumpError, naming this body and 33746626.
                if ((_ctx_tmp_0x2CC & ~1u) - 33745410u < 1222u)
                {
                    throw Recomp.JumpError("FUN_0202EA00", 33746626u, _ctx_tmp_0x2CC);
                }

                // Any other address is outside this body. IndirectJump runs the code there, and
                // TailJump then receives the R14 from before that jump and the entry return
                // address.
                _ctx_tmp_0x2D0 = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_tmp_0x2CC);
                Recomp.TailJump(ctx, _ctx_tmp_0x2D0, _ctx_tmp_0x4);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, so
            // execution continues in the instruction set that the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ctx_tmp_0x2CC & 1u) << 5), 0xFF);
            // Returns after the Thumb bit has been set from the return address.
            return;
        }
    }
}
