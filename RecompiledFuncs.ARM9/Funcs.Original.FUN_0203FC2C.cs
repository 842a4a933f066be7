/*
 * Runs one ARM9 Thumb routine against a register context, keeping the mode from R0 in R4 and
 * charging fetch, literal-load, branch and stack cycles to the scheduler as it goes. After the
 * push it picks a per-mode value and calls FUN_0206BF14 and functions read from three per-mode
 * tables. It then sets fields of the block at 34809040 and runs a loop whose state in [sp+32]
 * moves from 0 to 1 to 2 as FUN_020245E8 polls come back nonzero. The loop ends when offset 56 of
 * that block turns nonzero, or, from the ninth pass on, when bit 0 or bit 1 of the halfword at
 * 34771354 is set. A final table call, an entry read and FUN_0203E43C follow. Apart from early
 * returns while unwinding, every path ends at the shared pop at L115.
 */
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 selects a mode that is kept in R4. R1 and R2 are passed on to the dispatch tables.
        /// The routine returns 0xFFFFFFFF, -99, a value read from a 24-byte entry, or an entry
        /// index.
        /// </summary>
        public static void FUN_0203FC2C(LibRecomp.RecompContext ctx)
        {
            // The entry is recorded before the resume check, so a replayed call is recorded again
            // when it re-enters. The same 33815596 is passed to NoteBlock for the first block, and
            // the epilogue's jump-error range starts two bytes above it.
            Recomp.NoteEntry(33815596u);
            // This is captured before any call overwrites R14. Bit 0 marks a Thumb return address
            // and is cleared for the comparison in the epilogue, e.g. 33900001 becomes 33900000.
            uint func_end = ctx.R14 & ~1u;
            // On a replayed interrupted call, the routine is entered again and jumps straight to
            // the label at the call site or branch target where it stopped. This path skips the
            // prologue, so the frame and R4-R7 must still hold what they held at that point. Each
            // address maps to one label, so the order of the tests does not change which label is
            // taken.
            if (Recomp.HasPendingResume)
            {
                // A call site's address leads to the label placed just after its call. For
                // example, 33815676, the first FUN_0206BF14 call, leads to L5, so a resumed call
                // goes on with the code that stores that call's result. Other entries, such as
                // 33815616 for L0, are the start addresses of branch targets. When no address
                // matches, execution falls through into the normal prologue.
                if (Recomp.TakePendingResume(33815616u)) goto L0;
                if (Recomp.TakePendingResume(33815622u)) goto L1;
                if (Recomp.TakePendingResume(33815642u)) goto L2;
                if (Recomp.TakePendingResume(33815650u)) goto L3;
                if (Recomp.TakePendingResume(33815658u)) goto L4;
                if (Recomp.TakePendingResume(33815676u)) goto L5;
                if (Recomp.TakePendingResume(33815696u)) goto L6;
                if (Recomp.TakePendingResume(33815712u)) goto L7;
                if (Recomp.TakePendingResume(33815730u)) goto L8;
                if (Recomp.TakePendingResume(33815738u)) goto L9;
                if (Recomp.TakePendingResume(33815750u)) goto L10;
                if (Recomp.TakePendingResume(33815780u)) goto L11;
                if (Recomp.TakePendingResume(33815808u)) goto L12;
                if (Recomp.TakePendingResume(33815824u)) goto L13;
                if (Recomp.TakePendingResume(33815850u)) goto L14;
                if (Recomp.TakePendingResume(33815882u)) goto L15;
                if (Recomp.TakePendingResume(33815900u)) goto L16;
                if (Recomp.TakePendingResume(33815916u)) goto L17;
                if (Recomp.TakePendingResume(33815918u)) goto L18;
                if (Recomp.TakePendingResume(33815934u)) goto L19;
                if (Recomp.TakePendingResume(33815938u)) goto L20;
                if (Recomp.TakePendingResume(33815946u)) goto L21;
                if (Recomp.TakePendingResume(33815950u)) goto L22;
                if (Recomp.TakePendingResume(33815962u)) goto L23;
                if (Recomp.TakePendingResume(33816004u)) goto L24;
                if (Recomp.TakePendingResume(33816018u)) goto L25;
                if (Recomp.TakePendingResume(33816036u)) goto L26;
                if (Recomp.TakePendingResume(33816052u)) goto L27;
                if (Recomp.TakePendingResume(33816066u)) goto L28;
                if (Recomp.TakePendingResume(33816070u)) goto L29;
                if (Recomp.TakePendingResume(33816080u)) goto L30;
                if (Recomp.TakePendingResume(33816094u)) goto L31;
                if (Recomp.TakePendingResume(33816098u)) goto L32;
                if (Recomp.TakePendingResume(33816122u)) goto L33;
                if (Recomp.TakePendingResume(33816140u)) goto L34;
                if (Recomp.TakePendingResume(33816144u)) goto L35;
                if (Recomp.TakePendingResume(33816148u)) goto L36;
                if (Recomp.TakePendingResume(33816154u)) goto L37;
                if (Recomp.TakePendingResume(33816178u)) goto L38;
                if (Recomp.TakePendingResume(33816186u)) goto L39;
                if (Recomp.TakePendingResume(33816194u)) goto L40;
                if (Recomp.TakePendingResume(33816198u)) goto L41;
                if (Recomp.TakePendingResume(33816202u)) goto L42;
                if (Recomp.TakePendingResume(33816204u)) goto L43;
                if (Recomp.TakePendingResume(33816248u)) goto L44;
                if (Recomp.TakePendingResume(33816254u)) goto L45;
                if (Recomp.TakePendingResume(33816264u)) goto L46;
                if (Recomp.TakePendingResume(33816274u)) goto L47;
                if (Recomp.TakePendingResume(33816278u)) goto L48;
                if (Recomp.TakePendingResume(33816304u)) goto L49;
                if (Recomp.TakePendingResume(33816332u)) goto L50;
                if (Recomp.TakePendingResume(33816342u)) goto L51;
                if (Recomp.TakePendingResume(33816348u)) goto L52;
                if (Recomp.TakePendingResume(33816366u)) goto L53;
                if (Recomp.TakePendingResume(33816372u)) goto L54;
                if (Recomp.TakePendingResume(33816382u)) goto L55;
                if (Recomp.TakePendingResume(33816384u)) goto L56;
                if (Recomp.TakePendingResume(33816386u)) goto L57;
                if (Recomp.TakePendingResume(33816398u)) goto L58;
                if (Recomp.TakePendingResume(33816448u)) goto L59;
                if (Recomp.TakePendingResume(33816452u)) goto L60;
                if (Recomp.TakePendingResume(33816460u)) goto L61;
                if (Recomp.TakePendingResume(33816468u)) goto L62;
                if (Recomp.TakePendingResume(33816494u)) goto L63;
                if (Recomp.TakePendingResume(33816504u)) goto L64;
                if (Recomp.TakePendingResume(33816506u)) goto L65;
                if (Recomp.TakePendingResume(33816530u)) goto L66;
                if (Recomp.TakePendingResume(33816544u)) goto L67;
                if (Recomp.TakePendingResume(33816546u)) goto L68;
                if (Recomp.TakePendingResume(33816550u)) goto L69;
                if (Recomp.TakePendingResume(33816566u)) goto L70;
                if (Recomp.TakePendingResume(33816568u)) goto L71;
                if (Recomp.TakePendingResume(33816602u)) goto L72;
                if (Recomp.TakePendingResume(33816634u)) goto L73;
                if (Recomp.TakePendingResume(33816652u)) goto L74;
                if (Recomp.TakePendingResume(33816676u)) goto L75;
                if (Recomp.TakePendingResume(33816684u)) goto L76;
                if (Recomp.TakePendingResume(33816688u)) goto L77;
                if (Recomp.TakePendingResume(33816692u)) goto L78;
                if (Recomp.TakePendingResume(33816694u)) goto L79;
                if (Recomp.TakePendingResume(33816734u)) goto L80;
                if (Recomp.TakePendingResume(33816740u)) goto L81;
                if (Recomp.TakePendingResume(33816750u)) goto L82;
                if (Recomp.TakePendingResume(33816760u)) goto L83;
                if (Recomp.TakePendingResume(33816764u)) goto L84;
                if (Recomp.TakePendingResume(33816790u)) goto L85;
                if (Recomp.TakePendingResume(33816818u)) goto L86;
                if (Recomp.TakePendingResume(33816828u)) goto L87;
                if (Recomp.TakePendingResume(33816834u)) goto L88;
                if (Recomp.TakePendingResume(33816852u)) goto L89;
                if (Recomp.TakePendingResume(33816858u)) goto L90;
                if (Recomp.TakePendingResume(33816868u)) goto L91;
                if (Recomp.TakePendingResume(33816870u)) goto L92;
                if (Recomp.TakePendingResume(33816874u)) goto L93;
                if (Recomp.TakePendingResume(33816878u)) goto L94;
                if (Recomp.TakePendingResume(33816886u)) goto L95;
                if (Recomp.TakePendingResume(33816890u)) goto L96;
                if (Recomp.TakePendingResume(33816892u)) goto L97;
                if (Recomp.TakePendingResume(33816910u)) goto L98;
                if (Recomp.TakePendingResume(33816912u)) goto L99;
                if (Recomp.TakePendingResume(33816928u)) goto L100;
                if (Recomp.TakePendingResume(33816942u)) goto L101;
                if (Recomp.TakePendingResume(33816984u)) goto L102;
                if (Recomp.TakePendingResume(33817012u)) goto L103;
                if (Recomp.TakePendingResume(33817020u)) goto L104;
                if (Recomp.TakePendingResume(33817034u)) goto L105;
                if (Recomp.TakePendingResume(33817038u)) goto L106;
                if (Recomp.TakePendingResume(33817048u)) goto L107;
                if (Recomp.TakePendingResume(33817050u)) goto L108;
                if (Recomp.TakePendingResume(33817060u)) goto L109;
                if (Recomp.TakePendingResume(33817066u)) goto L110;
                if (Recomp.TakePendingResume(33817076u)) goto L111;
                if (Recomp.TakePendingResume(33817082u)) goto L112;
                if (Recomp.TakePendingResume(33817098u)) goto L113;
                if (Recomp.TakePendingResume(33817106u)) goto L114;
                // 33817116 is the shared epilogue, so resuming there pops the frame at once, with
                // whatever R0 then holds as the return value.
                if (Recomp.TakePendingResume(33817116u)) goto L115;
            }
            // Fetch cost is charged per 32-byte line. The block starts at 33815596 inside the line
            // at 33815584, and the 20 bytes up to the next line hold 10 two-byte instructions.
            Scheduler.Cycles += FetchCycles(33815584u, 10, true);
            // NoteBlock and the event check appear at seven places in this routine: here, at L0,
            // at the loop heads L9 and L33, and at L41, L63 and L77, each of which is entered from
            // more than one place. Blocks that only follow a call are not noted.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33815596u);
            // Pending scheduler events are serviced only at block and loop heads like this one, so
            // a long loop still lets them run. The block is noted before the check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33815596u);
            }
            // Push of R4-R7 and the return address, lowest address first: R4 lands at SP-20 and
            // R14 at SP-4. The pop at the end reads the same five slots.
            uint saved_reg_base_34 = ctx.R13 - 20u;
            // For example, with R13 = 1000 on entry, R4 goes to 980 and R14 to 996. After the 116
            // bytes of locals are taken, R13 is 864.
            NTRModern.ARM9.Memory.Write32(saved_reg_base_34 + 0u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(saved_reg_base_34 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(saved_reg_base_34 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(saved_reg_base_34 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(saved_reg_base_34 + 16u, ctx.R14);
            // The sequential-access refund for the five-word store. The pop applies the same
            // refund with false.
            Scheduler.Cycles -= SequentialSaving(saved_reg_base_34, 5, true);
            ctx.R13 = saved_reg_base_34;
            // Locals take 116 bytes below the saved registers, 136 bytes in all. [sp+0] is a stack
            // argument, +4 and +8 hold the caller's R1 and R2, +12 and +16 are flags, +20 is R4*4,
            // +24 is a queried value and +28 the pass counter. +32 is the loop state, +36 and +40
            // hold call results, +44 to +60 derived offsets, and +64, +80 and +96 are buffers
            // handed to callees.
            ctx.R13 = ctx.R13 - 116u;
            // The first argument stays in callee-saved R4 and selects the behaviour throughout.
            // Modes 0, 1, 3, 4, 5, 6, 8, 10, 11, 12 and 13 are tested below.
            ctx.R4 = ctx.R0;
            // The literal-pool read is charged for timing, while the constant it would load is
            // assigned directly.
            Scheduler.Cycles += ReadWordCycles(33816408u);
            // R0 is only a base address, because the next load replaces it with the word at offset
            // 56 of that block. R7 keeps 35250668, whose word is a pointer. Every base + 576 and
            // base + 480 address below adds to that pointer, not to 35250668 itself.
            ctx.R0 = 34809040u;
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R7 = 35250668u;
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            // The caller's R1 and R2 go to the frame because R1 to R3 do not survive the calls
            // that follow. All six table calls, at L12, L13, L52, L71, L88 and L99, reload them
            // from [sp+4] and [sp+8].
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
            // For a compare with zero, C always ends set and V clear. They are still written so
            // the flags match the hardware. A nonzero word at offset 56 falls into L0 and returns
            // 0xFFFFFFFF at once.
            uint sub120 = ctx.R0 - 0u;
            ctx.Z = sub120 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub120)) < 0;
            // A zero word branches to L1. The fall-through into L0 returns before the mode has
            // been used for anything; by then only the pushed registers, [sp+4] and [sp+8] have
            // been written.
            if (ctx.Z)
            {
                // A taken branch charges JumpCycles for its target before the goto. The path that
                // does not branch is charged only through the next FetchCycles call.
                Scheduler.Cycles += JumpCycles(33815622u, true);
                goto L1;
            }
        // Shared exit that returns 0xFFFFFFFF (MVN of 0). It is reached from the entry and from
        // three checks after the main loop, and it leaves through L115, which restores the frame.
        L0:
            Scheduler.Cycles += FetchCycles(33815616u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33815616u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33815616u);
            }
            ctx.R0 = 0u;
            uint mvn140 = ~ctx.R0;
            // Only N and Z are written, with N set and Z clear because the result is 0xFFFFFFFF. C
            // and V keep their earlier values.
            ctx.N = (int)mvn140 < 0;
            ctx.Z = mvn140 == 0;
            ctx.R0 = mvn140;
            Scheduler.Cycles += JumpCycles(33817116u, true);
            goto L115;
        L1:
            Scheduler.Cycles += FetchCycles(33815616u, 8, true);
            ctx.R1 = 0u;
            Scheduler.Cycles += ReadWordCycles(33816416u);
            // Offset 32 of this block starts at 0xFFFFFFFF. The loop later stores 0xFFFFFFFB,
            // 0xFFFFFFFF or a copy of the word at 35276832 there, and mode 10 skips its entry
            // lookup while that copy matches.
            ctx.R0 = 34590188u;
            ctx.R1 = ~ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R0 = 0u;
            // [sp+12] starts at 0. It is later set from the mode branches and finally passed as
            // the first argument of FUN_0203E43C.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // R5 is chosen from R4: 4 gives 48, 5 gives 50, 11 gives 101, and anything else gives
            // 247. It is the third argument to FUN_0206BF14.
            uint sub168 = ctx.R4 - 4u;
            ctx.Z = sub168 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815642u, true);
                goto L2;
            }
            // Mode 4 stops here with R5 = 48 and skips the remaining tests by jumping to L4.
            Scheduler.Cycles += FetchCycles(33815616u, 2, true);
            ctx.R5 = 48u;
            Scheduler.Cycles += JumpCycles(33815658u, true);
            goto L4;
        L2:
            Scheduler.Cycles += FetchCycles(33815616u, 2, true);
            sub168 = ctx.R4 - 5u;
            ctx.Z = sub168 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815650u, true);
                goto L3;
            }
            // This block crosses from the line at 33815616 into the one at 33815648, so each line
            // is charged for its own instructions.
            Scheduler.Cycles += FetchCycles(33815616u, 1, true) + FetchCycles(33815648u, 1, true);
            ctx.R5 = 50u;
            Scheduler.Cycles += JumpCycles(33815658u, true);
            goto L4;
        L3:
            Scheduler.Cycles += FetchCycles(33815648u, 3, true);
            // 101 is loaded first and kept only when R4 is 11; otherwise it is replaced by 247.
            ctx.R5 = 101u;
            sub168 = ctx.R4 - 11u;
            ctx.Z = sub168 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815658u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33815648u, 1, true);
                ctx.R5 = 247u;
            }
            goto L4;
        L4:
            Scheduler.Cycles += FetchCycles(33815648u, 9, true);
            // 9 << 6 = 576, so the call works on the pointer at 35250668 plus 576. Later calls use
            // the same +576 and a second address at +480 (30 << 4).
            ctx.R0 = 9u;
            // R1 is the pointer read from 35250668. Every use of base + 576 or base + 480 in this
            // routine reads that word again, so a callee that changes the pointer affects the next
            // address formed.
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = 1u;
            // Adding zero copies R5 and leaves C and V clear, as the hardware does.
            uint add209 = ctx.R5 + 0u;
            ctx.C = add209 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ add209) & (0u ^ add209)) < 0;
            ctx.R2 = add209;
            // R6 = 1 is set before the call so that it survives in callee-saved R6 for the mode-8
            // test at L6. Other modes overwrite R6 at L13 before reading it.
            ctx.R6 = 1u;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0;
            Scheduler.Cycles += JumpCycles(33996564u, true);
            ctx.R14 = 33815677u;
            // R14 is the call-site address plus 1, the Thumb return form. The active-call record
            // and the resume check use the call-site address itself, 33815676 here.
            Recomp.PushActiveCall(33815676u);
            // FUN_0206BF14 receives R0 = base + 576, R1 = 1 and R2 = R5, the mode-chosen value.
            // Mode 5, for example, passes 50 and mode 0 passes 247.
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // While a callee is unwinding, execution continues here only if the unwinding can
            // resume at this call site. Otherwise the routine returns at once and skips the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815676u)) return;
        L5:
            Scheduler.Cycles += FetchCycles(33815648u, 2, true) + FetchCycles(33815680u, 1, true);
            // [sp+36] keeps this result. For R4 = 8 it is recomputed below and serves as the base
            // of the six-entry loop; later it is the base of the store at offset 324.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // Only mode 8 runs L5 through L10, which repeats the FUN_0206BF14 call and adjusts six
            // records. Every other mode goes straight to L11 with the first result still in
            // [sp+36].
            sub168 = ctx.R4 - 8u;
            ctx.Z = sub168 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815780u, true);
                goto L11;
            }
            Scheduler.Cycles += FetchCycles(33815680u, 6, true);
            ctx.R0 = 9u;
            // R1 keeps the base pointer through L6, where the FUN_0206A638 call forms base + 576
            // from it without a reload.
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // When the word at +576 is zero, R6 drops from 1 to 0 and the FUN_0206A638 call is
            // skipped.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815696u, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(33815680u, 1, true);
            ctx.R6 = 0u;
        L6:
            Scheduler.Cycles += FetchCycles(33815680u, 2, true);
            // R6 was set to 1 before the first call and survives it, so this test depends only on
            // the word at base + 576 read above.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815712u, true);
                goto L7;
            }
            Scheduler.Cycles += FetchCycles(33815680u, 6, true);
            ctx.R0 = 9u;
            ctx.R0 = ctx.R0 << 6;
            uint add259 = ctx.R1 + ctx.R0;
            ctx.C = add259 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add259) & (ctx.R0 ^ add259)) < 0;
            ctx.R0 = add259;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33815713u;
            Recomp.PushActiveCall(33815712u);
            // For mode 8, FUN_0206A638 on base + 576 is called with 0 here and with 1 after the
            // loop. The second FUN_0206BF14 call and the six-record loop run between the two. When
            // this first call is skipped, only the later one with 1 runs.
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815712u)) return;
        L7:
            Scheduler.Cycles += FetchCycles(33815712u, 9, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            // R2 = R5 is still the mode-chosen value, 247 for mode 8 because 8 is none of 4, 5 and
            // 11. R5 survives the earlier calls because it is callee-saved.
            ctx.R2 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 9u;
            ctx.R0 = ctx.R0 << 6;
            uint add290 = ctx.R1 + ctx.R0;
            ctx.C = add290 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add290) & (ctx.R0 ^ add290)) < 0;
            ctx.R0 = add290;
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33996564u, true);
            ctx.R14 = 33815731u;
            Recomp.PushActiveCall(33815730u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815730u)) return;
        L8:
            Scheduler.Cycles += FetchCycles(33815712u, 4, true);
            // The second FUN_0206BF14 result replaces the first in [sp+36]. The six records and
            // the offset-324 store at L23 are both addressed from this new value.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // R5 is reused as the loop counter, and nothing later reads its mode value.
            ctx.R5 = 0u;
            // Loop setup: R5 counts from 0 to 5, R6 is the value stored, and R7 is the 48-byte
            // step. R7 no longer holds 35250668 after this, and L13 loads R7 again on both paths.
            ctx.R6 = 20u;
            ctx.R7 = 48u;
        L9:
            Scheduler.Cycles += FetchCycles(33815712u, 3, true) + FetchCycles(33815744u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33815738u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33815738u);
            }
            // R1 = R5 is the loop index. After the multiply, R1 holds 48 * i and is left in place
            // as the second argument, while R0 becomes the record address.
            ctx.R1 = ctx.R5;
            // [sp+36] is reloaded on every pass because each call leaves its own result in R0.
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            // Each entry address is [sp+36] + 48*i, giving offsets 0, 48, 96, 144, 192 and 240
            // over the six passes.
            uint mul370 = ctx.R7 * ctx.R1;
            ctx.R1 = mul370;
            uint add372 = ctx.R0 + ctx.R1;
            ctx.N = (int)add372 < 0;
            ctx.Z = add372 == 0;
            ctx.C = add372 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add372) & (ctx.R1 ^ add372)) < 0;
            ctx.R0 = add372;
            Scheduler.Cycles += JumpCycles(33996688u, true);
            ctx.R14 = 33815751u;
            Recomp.PushActiveCall(33815750u);
            // FUN_0206BF90 gets the record address and 48 * i. Its R0 result is the address L10
            // writes through.
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815750u)) return;
        L10:
            Scheduler.Cycles += FetchCycles(33815744u, 7, true);
            // Each returned address gets 20 stored at +56, and its word at +72 is lowered by 20.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 56u, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R0 + 72u);
            // The counter is raised between the load and the store at +72, which does not change
            // the stored value. For example, a word of 100 at +72 becomes 80, and +56 becomes 20.
            ctx.R5 = ctx.R5 + 1u;
            ctx.R1 = ctx.R1 - 20u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 72u, ctx.R1);
            // Only N and V are written because the signed less-than test reads just those two.
            // With R5 = 5, 5 - 6 is negative with no overflow, so N != V and the loop runs again.
            // With R5 = 6 both are clear and the loop ends.
            uint sub384 = ctx.R5 - 6u;
            ctx.N = (int)sub384 < 0;
            ctx.V = (int)((ctx.R5 ^ 6u) & (ctx.R5 ^ sub384)) < 0;
            // Signed less-than (N != V): the loop repeats while R5 < 6, so it makes six passes.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33815738u, true);
                goto L9;
            }
            // After six passes R5 = 6, and the loop falls through to a FUN_0206A638 call on base +
            // 576 with R1 = 1, which ends mode 8's extra work.
            Scheduler.Cycles += FetchCycles(33815744u, 6, true) + FetchCycles(33815776u, 2, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 9u;
            ctx.R0 = ctx.R0 << 6;
            uint add401 = ctx.R1 + ctx.R0;
            ctx.C = add401 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add401) & (ctx.R0 ^ add401)) < 0;
            ctx.R0 = add401;
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33815781u;
            Recomp.PushActiveCall(33815780u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815780u)) return;
        L11:
            Scheduler.Cycles += FetchCycles(33815776u, 14, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            ctx.R2 = 123u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << 4;
            // [sp+60] = 480. On the main path it stays 480; 480 + 96 = 576 and 480 - 156 = 324 are
            // derived from it.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R0);
            // R0 = base + 480, the second address. The L4 call for every mode worked on base +
            // 576.
            uint add425 = ctx.R1 + ctx.R0;
            ctx.C = add425 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add425) & (ctx.R0 ^ add425)) < 0;
            ctx.R0 = add425;
            ctx.R1 = 1u;
            // On the main path [sp+16] stays 1. It is the second argument to FUN_0206A638 and is
            // ORed into the byte at offset 4.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
            // [sp+44] = 123. It is raised by 201 to 324 at L23.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R2);
            ctx.R1 = 1u;
            ctx.R2 = 123u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += JumpCycles(33996564u, true);
            ctx.R14 = 33815809u;
            Recomp.PushActiveCall(33815808u);
            // Unlike the call at L4, this FUN_0206BF14 call passes the fixed 123 in R2 rather than
            // the mode-chosen R5, and it works on base + 480.
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815808u)) return;
        L12:
            Scheduler.Cycles += FetchCycles(33815808u, 8, true);
            // LSL #2 puts bit 30 of R4, the last bit shifted out, into C. The product is the table
            // offset reused by every indirect dispatch below.
            uint lsl440 = ctx.R4 << 2;
            ctx.N = (int)lsl440 < 0;
            ctx.Z = lsl440 == 0;
            ctx.C = (ctx.R4 & 1073741824u) != 0u;
            ctx.R0 = lsl440;
            // [sp+20] keeps R4 * 4 so each later table call indexes its table with a single load.
            // For mode 13 it is 52.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33816420u);
            // The three tables at 34592768, 34592824 and 34592880 are 56 bytes, or 14 words,
            // apart, so an R4 from 0 to 13 indexes within one table's span.
            ctx.R3 = 34592768u;
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            // First table: one word per mode at 34592768 + R4*4, so R4 = 5 reads the word at
            // 34592788. The arguments are the caller's R1 and R2, saved at entry.
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R14 = 33815825u;
            // Table calls skip the active-call record that direct calls push, but they still
            // resume at the call-site address (33815824, one below R14). Bit 0 of the loaded
            // target selects Thumb or ARM timing for the jump.
            Scheduler.Cycles += JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0u);
            ctx.R14 = 33815825u;
            // The target comes from memory, so the function that runs is whatever the table word
            // holds at this moment. R0 and R1 carry the caller's R1 and R2, and R2 holds the
            // target itself.
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815824u)) return;
        L13:
            Scheduler.Cycles += FetchCycles(33815808u, 8, true) + FetchCycles(33815840u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            Scheduler.Cycles += ReadWordCycles(33816408u);
            // From here R7 holds 34809040, not 35250668, and keeps it until L99 sets it to 0.
            // Offsets 4, 16, 20, 56 and 72 of that block are all read through R7 in between.
            ctx.R7 = 34809040u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            Scheduler.Cycles += ReadWordCycles(33816424u);
            ctx.R6 = 34592824u;
            // Second table, at 34592824 + R4*4. It is called with R0 = base + 576, R1 = the word
            // at offset 16 of the 34809040 block, and the caller's R1 and R2 in R2 and R3.
            ctx.R5 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = ctx.R0 + 96u;
            uint add455 = ctx.R1 + ctx.R0;
            ctx.N = (int)add455 < 0;
            ctx.Z = add455 == 0;
            ctx.C = add455 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add455) & (ctx.R0 ^ add455)) < 0;
            ctx.R0 = add455;
            // The word at offset 16 is passed unscaled here, while L71 passes a new value times 6
            // to the same table.
            ctx.R1 = Loads.Word(ctx.R7 + 16u);
            ctx.R2 = Loads.Word(ctx.R13 + 4u);
            ctx.R3 = Loads.Word(ctx.R13 + 8u);
            ctx.R5 = Loads.Word(ctx.R6 + ctx.R5);
            ctx.R14 = 33815851u;
            Scheduler.Cycles += JumpCycles(ctx.R5, (ctx.R5 & 1u) != 0u);
            ctx.R14 = 33815851u;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815850u)) return;
        L14:
            Scheduler.Cycles += FetchCycles(33815840u, 5, true);
            // 123 - 124 wraps to 0xFFFFFFFF. A result of -1 takes the cancel path below; any other
            // result continues at L23.
            ctx.R1 = 123u;
            ctx.R1 = ctx.R1 - 124u;
            // The result goes to [sp+40] on both paths, but only the path through L23 reads it
            // again.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
            uint sub467 = ctx.R0 - ctx.R1;
            ctx.Z = sub467 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815962u, true);
                goto L23;
            }
            // Cancel path. R4 is overwritten here because this path never reaches the mode tests
            // again and returns -99.
            Scheduler.Cycles += FetchCycles(33815840u, 6, true) + FetchCycles(33815872u, 3, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            Scheduler.Cycles += ReadWordCycles(33816412u);
            // On this path R4 takes over 35250668 because R7 now holds 34809040. R4 is
            // callee-saved, so it survives the calls at L15 and L16.
            ctx.R4 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            // [sp+60] becomes 576 here. L15's test and call use base + 576, and L16 forms base +
            // 480 directly from 30 << 4.
            ctx.R0 = ctx.R0 + 96u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R0);
            // R1 keeps the base for L15's call. A zero word at base + 576 clears the [sp+16] flag
            // that L11 set to 1, so that call is skipped.
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815882u, true);
                goto L15;
            }
            Scheduler.Cycles += FetchCycles(33815872u, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
        L15:
            Scheduler.Cycles += FetchCycles(33815872u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // Without the [sp+16] flag, the FUN_0206A638 call on +576 is skipped.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815900u, true);
                goto L16;
            }
            Scheduler.Cycles += FetchCycles(33815872u, 6, true);
            ctx.R0 = 9u;
            ctx.R0 = ctx.R0 << 6;
            // R1 still holds the base loaded before L15, so base + 576 is formed without a reload.
            // R1 = 0 is the second argument.
            uint add557 = ctx.R1 + ctx.R0;
            ctx.C = add557 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add557) & (ctx.R0 ^ add557)) < 0;
            ctx.R0 = add557;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33815901u;
            Recomp.PushActiveCall(33815900u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815900u)) return;
        L16:
            Scheduler.Cycles += FetchCycles(33815872u, 2, true) + FetchCycles(33815904u, 4, true);
            ctx.R0 = 30u;
            // R1 is the base read again through R4, because the call above may have changed R1.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // The word at base + 480 becomes 1 if it is nonzero and 0 if it is zero, and the next
            // test reads that 0 or 1. FUN_0206A638 on base + 480 therefore runs only for a nonzero
            // word.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815916u, true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(33815904u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += JumpCycles(33815918u, true);
            goto L18;
        L17:
            Scheduler.Cycles += FetchCycles(33815904u, 1, true);
            ctx.R0 = 0u;
        L18:
            Scheduler.Cycles += FetchCycles(33815904u, 2, true);
            uint sub610 = ctx.R0 - 0u;
            ctx.N = (int)sub610 < 0;
            ctx.Z = sub610 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub610)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33815934u, true);
                goto L19;
            }
            Scheduler.Cycles += FetchCycles(33815904u, 6, true);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << 4;
            uint add636 = ctx.R1 + ctx.R0;
            ctx.C = add636 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add636) & (ctx.R0 ^ add636)) < 0;
            ctx.R0 = add636;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33815935u;
            Recomp.PushActiveCall(33815934u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815934u)) return;
        L19:
            Scheduler.Cycles += FetchCycles(33815904u, 1, true) + FetchCycles(33815936u, 1, true);
            Scheduler.Cycles += JumpCycles(34048440u, true);
            ctx.R14 = 33815939u;
            Recomp.PushActiveCall(33815938u);
            // FUN_020789B8 is called with no argument set up here. The main path makes the same
            // call at L30, in the loop's early passes at L66, and after the loop at L105.
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815938u)) return;
        L20:
            Scheduler.Cycles += FetchCycles(33815936u, 4, true);
            // R4 = 1 survives the three calls because it is callee-saved. L22 then stores 1 - 2 =
            // 0xFFFFFFFF at offset 20 and returns 1 - 100 = -99.
            ctx.R0 = 1u;
            ctx.R4 = 1u;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            Scheduler.Cycles += JumpCycles(33933236u, true);
            ctx.R14 = 33815947u;
            Recomp.PushActiveCall(33815946u);
            // The main path calls FUN_0205C7B4 with 0 at L25 and L27, while this path passes 1.
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815946u)) return;
        L21:
            Scheduler.Cycles += FetchCycles(33815936u, 2, true) + JumpCycles(33809440u, true);
            ctx.R14 = 33815951u;
            Recomp.PushActiveCall(33815950u);
            // FUN_0203E420 is called only on this path, with R0 still holding whatever
            // FUN_0205C7B4 returned.
            Funcs.FUN_0203E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33815950u)) return;
        L22:
            Scheduler.Cycles += FetchCycles(33815936u, 6, true);
            ctx.R1 = ctx.R4 - 2u;
            Scheduler.Cycles += ReadWordCycles(33816416u);
            ctx.R0 = 34590188u;
            ctx.R4 = ctx.R4 - 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20u, ctx.R1);
            // R0 = 0xFFFFFF9D, which is -99 as a signed value. The flags end with N set and Z
            // clear.
            uint add704 = ctx.R4 + 0u;
            ctx.N = (int)add704 < 0;
            ctx.Z = add704 == 0;
            ctx.C = add704 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ add704) & (0u ^ add704)) < 0;
            ctx.R0 = add704;
            Scheduler.Cycles += JumpCycles(33817116u, true);
            goto L115;
        L23:
            Scheduler.Cycles += FetchCycles(33815936u, 3, true) + FetchCycles(33815968u, 16, true) + FetchCycles(33816000u, 2, true);
            // L23 is reached only when the second table returned something other than 0xFFFFFFFF,
            // and R0 still holds that value.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(33816428u);
            ctx.R0 = 35276904u;
            // The result plus 84 is stored at 35276904. L72 does the same whenever the result is
            // refreshed.
            ctx.R1 = ctx.R1 + 84u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            // The result is scaled to a word offset, so a result of 3 reads the word at 34592392 +
            // 12 = 34592404.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += ReadWordCycles(33816432u);
            ctx.R0 = 34592392u;
            // The word from the table at 34592392, indexed by result*4, goes to [sp+36] + 324 (123
            // + 201). L73 repeats this through [sp+56], which holds the same 324.
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            ctx.R0 = ctx.R0 + 201u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R2 = 35250668u;
            // [sp+44] is rewritten with 324. L73 reads the same 324 from [sp+56], which L32 sets.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            ctx.R0 = Loads.Word(ctx.R7 + 16u);
            ctx.R1 = Loads.Word(ctx.R7 + 20u);
            uint add745 = ctx.R3 + ctx.R2;
            ctx.N = (int)add745 < 0;
            ctx.Z = add745 == 0;
            ctx.C = add745 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ add745) & (ctx.R2 ^ add745)) < 0;
            ctx.R2 = add745;
            // FUN_0203E3C8 gets offset 16 and offset 20 of the 34809040 block, plus base + 480.
            // L37 and L69 pass the same three arguments, and at L69 its result is the value
            // compared with offset 16.
            Scheduler.Cycles += JumpCycles(33809352u, true);
            ctx.R14 = 33816005u;
            Recomp.PushActiveCall(33816004u);
            Funcs.FUN_0203E3C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816004u)) return;
        L24:
            Scheduler.Cycles += FetchCycles(33816000u, 7, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            uint add760 = ctx.R1 + ctx.R0;
            ctx.N = (int)add760 < 0;
            ctx.Z = add760 == 0;
            ctx.C = add760 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add760) & (ctx.R0 ^ add760)) < 0;
            ctx.R0 = add760;
            // [sp+16] is 1 on this path, since only the cancel path can clear it, so the call is
            // FUN_0206A638(base + 480, 1).
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33816019u;
            Recomp.PushActiveCall(33816018u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816018u)) return;
        L25:
            Scheduler.Cycles += FetchCycles(33816000u, 7, true) + FetchCycles(33816032u, 2, true);
            // The byte at offset 4 gets bit 0 here, since [sp+16] is 1 on this path, and bit 2 at
            // L27. Existing bits are kept and only the low byte is written.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 4u);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write8(ctx.R7 + 4u, (byte)ctx.R0);
            ctx.R0 = 0u;
            // [sp+32] is the loop state. In state 0 the loop polls FUN_020245E8 and, on a nonzero
            // result, does the mode work and moves to state 1. State 1 polls again and moves to 2
            // on a nonzero result. State 2 runs the second-stage mode work on every pass.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // R0 = 0 is FUN_0205C7B4's argument, the same 0 just stored into [sp+32].
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(33933236u, true);
            ctx.R14 = 33816037u;
            Recomp.PushActiveCall(33816036u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816036u)) return;
        L26:
            Scheduler.Cycles += FetchCycles(33816032u, 8, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            // R0 = 480 + 96 = 576, formed from [sp+60] rather than from 9 << 6 as at L4.
            ctx.R0 = ctx.R0 + 96u;
            uint add790 = ctx.R1 + ctx.R0;
            ctx.N = (int)add790 < 0;
            ctx.Z = add790 == 0;
            ctx.C = add790 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add790) & (ctx.R0 ^ add790)) < 0;
            ctx.R0 = add790;
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += JumpCycles(33990200u, true);
            ctx.R14 = 33816053u;
            Recomp.PushActiveCall(33816052u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816052u)) return;
        L27:
            Scheduler.Cycles += FetchCycles(33816032u, 6, true) + FetchCycles(33816064u, 1, true);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 4u);
            ctx.R0 = 4u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write8(ctx.R7 + 4u, (byte)ctx.R0);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(33933236u, true);
            ctx.R14 = 33816067u;
            Recomp.PushActiveCall(33816066u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816066u)) return;
        L28:
            Scheduler.Cycles += FetchCycles(33816064u, 2, true) + JumpCycles(34103292u, true);
            ctx.R14 = 33816071u;
            Recomp.PushActiveCall(33816070u);
            // FUN_02085FFC is called with no arguments set up. The loop calls it again at L68 from
            // the ninth pass on.
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816070u)) return;
        L29:
            Scheduler.Cycles += FetchCycles(33816064u, 5, true);
            // FUN_02024610 gets 10, 2 and 0. The same 10 and 2 go to FUN_02024730 at L57 when the
            // state leaves 0.
            ctx.R0 = 10u;
            ctx.R1 = 2u;
            ctx.R2 = 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += JumpCycles(33703440u, true);
            ctx.R14 = 33816081u;
            Recomp.PushActiveCall(33816080u);
            Funcs.FUN_02024610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816080u)) return;
        L30:
            Scheduler.Cycles += FetchCycles(33816064u, 7, true);
            Scheduler.Cycles += ReadWordCycles(33816436u);
            ctx.R1 = 35276912u;
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            // 35276912 receives the starting state value, 0.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 0u, ctx.R0);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // [sp+28] counts passes. It is raised at the top of each pass, so the first pass sees
            // 1.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // FUN_020789B8 is called with R0 = 0, left over from zeroing [sp+28].
            Scheduler.Cycles += JumpCycles(34048440u, true);
            ctx.R14 = 33816095u;
            Recomp.PushActiveCall(33816094u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816094u)) return;
        L31:
            Scheduler.Cycles += FetchCycles(33816064u, 1, true) + FetchCycles(33816096u, 1, true);
            // FUN_020249A8 runs once here before the loop, and again at L95 at the end of every
            // pass that stays in the loop.
            Scheduler.Cycles += JumpCycles(33704360u, true);
            ctx.R14 = 33816099u;
            Recomp.PushActiveCall(33816098u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816098u)) return;
        L32:
            Scheduler.Cycles += FetchCycles(33816096u, 12, true);
            // ~4 + 4 = 0xFFFFFFFB + 4 = 0xFFFFFFFF. It is kept in [sp+48] and stored at offset 32
            // of the 34590188 block whenever the L71 value changes.
            ctx.R0 = 4u;
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 + 4u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            // [sp+52] = 480 + 96 = 576 and [sp+56] = 480 - 156 = 324, computed once before the
            // loop.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = ctx.R0 + 96u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = ctx.R0 - 156u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
        // Main loop head. Every pass ends at L95 and returns here. The loop is left only at L61,
        // when offset 56 of the 34809040 block is nonzero, or after the halfword tests at L62 and
        // L65.
        L33:
            Scheduler.Cycles += FetchCycles(33816096u, 3, true) + FetchCycles(33816128u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33816122u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33816122u);
            }
            // The counter is stored back before the state is read, so every check in this pass
            // sees the raised value, including the pass-count tests at L62, L65 and L66.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            uint sub847 = ctx.R0 - 0u;
            ctx.N = (int)sub847 < 0;
            ctx.Z = sub847 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub847)) < 0;
            // State dispatch: 0 goes to L35, 1 to L59, and anything else to L61.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816144u, true);
                goto L35;
            }
            Scheduler.Cycles += FetchCycles(33816128u, 2, true);
            uint sub853 = ctx.R0 - 1u;
            ctx.N = (int)sub853 < 0;
            ctx.Z = sub853 == 0;
            ctx.C = ctx.R0 >= 1u;
            ctx.V = (int)((ctx.R0 ^ 1u) & (ctx.R0 ^ sub853)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816140u, true);
                goto L34;
            }
            Scheduler.Cycles += FetchCycles(33816128u, 1, true);
            Scheduler.Cycles += JumpCycles(33816448u, true);
            goto L59;
        L34:
            Scheduler.Cycles += FetchCycles(33816128u, 2, true) + JumpCycles(33816460u, true);
            goto L61;
        L35:
            Scheduler.Cycles += FetchCycles(33816128u, 2, true) + JumpCycles(33703400u, true);
            ctx.R14 = 33816149u;
            Recomp.PushActiveCall(33816148u);
            // FUN_020245E8 is called with R0 still holding the state, 0 here and 1 at L59. Only
            // whether its result is zero is tested.
            Funcs.FUN_020245E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816148u)) return;
        L36:
            Scheduler.Cycles += FetchCycles(33816128u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816154u, true);
                goto L37;
            }
            // A zero poll result leaves the state at 0 and goes to L61, so the next pass polls
            // again.
            Scheduler.Cycles += FetchCycles(33816128u, 1, true) + JumpCycles(33816460u, true);
            goto L61;
        L37:
            Scheduler.Cycles += FetchCycles(33816128u, 3, true) + FetchCycles(33816160u, 9, true);
            Scheduler.Cycles += ReadWordCycles(33816412u);
            ctx.R2 = 35250668u;
            ctx.R1 = 4u;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            Scheduler.Cycles += ReadWordCycles(33816416u);
            ctx.R0 = 34590188u;
            ctx.R1 = ~ctx.R1;
            // 0xFFFFFFFB (~4) is stored at offset 32 while the mode work runs. L58 replaces it
            // with the word at 35276832.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            // This FUN_0203E3C8 call matches the one at L23. Its result stays in R0, and only the
            // third-table path at L52 reads it.
            ctx.R0 = Loads.Word(ctx.R7 + 16u);
            ctx.R1 = Loads.Word(ctx.R7 + 20u);
            uint add880 = ctx.R3 + ctx.R2;
            ctx.N = (int)add880 < 0;
            ctx.Z = add880 == 0;
            ctx.C = add880 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ add880) & (ctx.R2 ^ add880)) < 0;
            ctx.R2 = add880;
            Scheduler.Cycles += JumpCycles(33809352u, true);
            ctx.R14 = 33816179u;
            Recomp.PushActiveCall(33816178u);
            Funcs.FUN_0203E3C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816178u)) return;
        L38:
            Scheduler.Cycles += FetchCycles(33816160u, 2, true);
            // Modes 0 and 11 take L39, mode 10 takes the second half of L43, and every other mode
            // goes through the third table at L52.
            uint sub890 = ctx.R4 - 0u;
            ctx.Z = sub890 == 0;
            ctx.C = ctx.R4 >= 0u;
            ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ sub890)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816186u, true);
                goto L39;
            }
            Scheduler.Cycles += FetchCycles(33816160u, 2, true);
            uint sub894 = ctx.R4 - 11u;
            ctx.Z = sub894 == 0;
            ctx.C = ctx.R4 >= 11u;
            ctx.V = (int)((ctx.R4 ^ 11u) & (ctx.R4 ^ sub894)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816204u, true);
                goto L43;
            }
        L39:
            Scheduler.Cycles += FetchCycles(33816160u, 3, true) + FetchCycles(33816192u, 1, true);
            // Modes 0 and 11 always set [sp+12] = 1, while the third-table path computes the flag
            // at L54 from a call result.
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += JumpCycles(33815420u, true);
            ctx.R14 = 33816195u;
            Recomp.PushActiveCall(33816194u);
            Funcs.FUN_0203FB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816194u)) return;
        L40:
            Scheduler.Cycles += FetchCycles(33816192u, 2, true);
            uint add905 = ctx.R0 + 0u;
            ctx.C = add905 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add905) & (0u ^ add905)) < 0;
            ctx.R1 = add905;
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
        L41:
            Scheduler.Cycles += FetchCycles(33816192u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33816198u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33816198u);
            }
            Scheduler.Cycles += JumpCycles(33815504u, true);
            ctx.R14 = 33816203u;
            Recomp.PushActiveCall(33816202u);
            // L42 goes straight on to L57, while the third-table path at L54 folds the same call's
            // result into [sp+12].
            Funcs.FUN_0203FBD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816202u)) return;
        L42:
            Scheduler.Cycles += FetchCycles(33816192u, 1, true) + JumpCycles(33816386u, true);
            goto L57;
        L43:
            Scheduler.Cycles += FetchCycles(33816192u, 2, true);
            uint sub916 = ctx.R4 - 10u;
            ctx.Z = sub916 == 0;
            if (!ctx.Z)
            {
                // Mode 10 is the only one handled past this test. Every other mode that reaches
                // L43 uses the third table at L52.
                Scheduler.Cycles += JumpCycles(33816348u, true);
                goto L52;
            }
            Scheduler.Cycles += FetchCycles(33816192u, 8, true);
            // [sp+12] = 1 is stored before the comparison, so mode 10 sets the flag even when the
            // lookup is skipped.
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33816440u);
            ctx.R0 = 35276832u;
            // R2 keeps the word at 35276832 through the comparison, and the index below is built
            // from it directly, without a reload.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33816416u);
            ctx.R0 = 34590188u;
            // This routine last wrote offset 32 at L37 in this same pass, with 0xFFFFFFFB, before
            // FUN_0203E3C8 ran.
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            // Mode 10 skips the entry lookup when the word at 35276832 already equals offset 32 of
            // the 34590188 block.
            uint sub927 = ctx.R2 - ctx.R0;
            ctx.Z = sub927 == 0;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ sub927)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816386u, true);
                goto L57;
            }
            Scheduler.Cycles += FetchCycles(33816224u, 12, true);
            // The entry address is [R7+72] + 24 * (word at 35276832 + 6 * [R7+16]). For example, 3
            // and 2 give index 15 and byte offset 360; the word at +4 of that entry is passed on.
            ctx.R5 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = 6u;
            uint mul942 = ctx.R5 * ctx.R3;
            ctx.R3 = mul942;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = 24u;
            ctx.R1 = Loads.Word(ctx.R7 + 72u);
            uint mul959 = ctx.R3 * ctx.R2;
            ctx.R2 = mul959;
            uint add960 = ctx.R1 + ctx.R2;
            ctx.N = (int)add960 < 0;
            ctx.Z = add960 == 0;
            ctx.C = add960 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add960) & (ctx.R2 ^ add960)) < 0;
            ctx.R1 = add960;
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            // sp+80 is a frame buffer. FUN_0203C8C0 gets it together with the entry's word at +4,
            // and the next three calls each receive the same buffer.
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += JumpCycles(33802432u, true);
            ctx.R14 = 33816249u;
            Recomp.PushActiveCall(33816248u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816248u)) return;
        L44:
            Scheduler.Cycles += FetchCycles(33816224u, 3, true);
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += JumpCycles(34037024u, true);
            ctx.R14 = 33816255u;
            Recomp.PushActiveCall(33816254u);
            Funcs.FUN_02075D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816254u)) return;
        L45:
            Scheduler.Cycles += FetchCycles(33816224u, 1, true) + FetchCycles(33816256u, 1, true);
            uint sub975 = ctx.R0 - 0u;
            ctx.N = (int)sub975 < 0;
            ctx.Z = sub975 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub975)) < 0;
            // The three tests run in order and stop at the first nonzero result. FUN_02075D20,
            // FUN_02075D34 or FUN_02075D48 returning nonzero leads to L48, and only three zero
            // results lead to L49.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816278u, true);
                goto L48;
            }
            Scheduler.Cycles += FetchCycles(33816256u, 3, true);
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += JumpCycles(34037044u, true);
            ctx.R14 = 33816265u;
            Recomp.PushActiveCall(33816264u);
            Funcs.FUN_02075D34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816264u)) return;
        L46:
            Scheduler.Cycles += FetchCycles(33816256u, 2, true);
            uint sub990 = ctx.R0 - 0u;
            ctx.N = (int)sub990 < 0;
            ctx.Z = sub990 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub990)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816278u, true);
                goto L48;
            }
            Scheduler.Cycles += FetchCycles(33816256u, 3, true);
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += JumpCycles(34037064u, true);
            ctx.R14 = 33816275u;
            Recomp.PushActiveCall(33816274u);
            Funcs.FUN_02075D48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816274u)) return;
        L47:
            Scheduler.Cycles += FetchCycles(33816256u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816304u, true);
                goto L49;
            }
        L48:
            Scheduler.Cycles += FetchCycles(33816256u, 5, true) + FetchCycles(33816288u, 8, true);
            Scheduler.Cycles += ReadWordCycles(33816440u);
            // The entry address is computed again from memory because R1 to R3 do not survive the
            // three calls. It names the same 24-byte entry unless a callee changed offset 16,
            // offset 72 or the word at 35276832.
            ctx.R1 = 35276832u;
            ctx.R2 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R1 = 6u;
            uint mul1013 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1013;
            ctx.R2 = ctx.R3 + ctx.R1;
            ctx.R1 = 24u;
            ctx.R0 = Loads.Word(ctx.R7 + 72u);
            uint mul1030 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1030;
            uint add1031 = ctx.R0 + ctx.R1;
            ctx.C = add1031 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add1031) & (ctx.R1 ^ add1031)) < 0;
            ctx.R0 = add1031;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // L41 receives (entry word, 0), (0, sp+96) or (0, FUN_0203FB7C's result) in R0 and R1.
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33816198u, true);
            goto L41;
        L49:
            Scheduler.Cycles += FetchCycles(33816288u, 8, true) + FetchCycles(33816320u, 6, true);
            Scheduler.Cycles += ReadWordCycles(33816440u);
            ctx.R1 = 35276832u;
            // This reads the same entry at +20 instead of +4, and hands that word to FUN_0203DC3C
            // together with the sp+96 buffer.
            ctx.R5 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = 6u;
            ctx.R1 = Loads.Word(ctx.R1);
            uint mul1082 = ctx.R5 * ctx.R3;
            ctx.R3 = mul1082;
            ctx.R3 = ctx.R1 + ctx.R3;
            ctx.R1 = 24u;
            ctx.R2 = Loads.Word(ctx.R7 + 72u);
            uint mul1099 = ctx.R3 * ctx.R1;
            ctx.R1 = mul1099;
            uint add1100 = ctx.R2 + ctx.R1;
            ctx.N = (int)add1100 < 0;
            ctx.Z = add1100 == 0;
            ctx.C = add1100 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ add1100) & (ctx.R1 ^ add1100)) < 0;
            ctx.R1 = add1100;
            ctx.R1 = Loads.Word(ctx.R1 + 20u);
            ctx.R0 = ctx.R13 + 96u;
            Scheduler.Cycles += JumpCycles(33807420u, true);
            ctx.R14 = 33816333u;
            Recomp.PushActiveCall(33816332u);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816332u)) return;
        L50:
            Scheduler.Cycles += FetchCycles(33816320u, 5, true);
            ctx.R0 = ctx.R13 + 96u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += JumpCycles(34042596u, true);
            ctx.R14 = 33816343u;
            Recomp.PushActiveCall(33816342u);
            // FUN_020772E4 receives the buffer, 1 and 0. L51 then passes 0 and the buffer address,
            // not this result, to L41.
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816342u)) return;
        L51:
            Scheduler.Cycles += FetchCycles(33816320u, 3, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R1 = ctx.R13 + 96u;
            Scheduler.Cycles += JumpCycles(33816198u, true);
            goto L41;
        L52:
            Scheduler.Cycles += FetchCycles(33816320u, 2, true) + FetchCycles(33816352u, 7, true);
            ctx.R1 = 6u;
            // R0 still holds FUN_0203E3C8's result from L37. It is multiplied by 6 and becomes the
            // first argument to the third table, 34592880 + R4*4.
            uint mul1132 = ctx.R0 * ctx.R1;
            ctx.R1 = mul1132;
            uint add1133 = ctx.R1 + 0u;
            ctx.N = (int)add1133 < 0;
            ctx.Z = add1133 == 0;
            ctx.C = add1133 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add1133) & (0u ^ add1133)) < 0;
            ctx.R0 = add1133;
            Scheduler.Cycles += ReadWordCycles(33816444u);
            ctx.R5 = 34592880u;
            ctx.R3 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            ctx.R3 = Loads.Word(ctx.R5 + ctx.R3);
            ctx.R14 = 33816367u;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
            ctx.R14 = 33816367u;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816366u)) return;
        L53:
            Scheduler.Cycles += FetchCycles(33816352u, 3, true);
            // FUN_0203FBD0 gets the table result in R0 and 0 in R1. For modes 0 and 11, the same
            // function gets 0 and the FUN_0203FB7C result.
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33815504u, true);
            ctx.R14 = 33816373u;
            Recomp.PushActiveCall(33816372u);
            Funcs.FUN_0203FBD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816372u)) return;
        L54:
            Scheduler.Cycles += FetchCycles(33816352u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // [sp+12] becomes 1 if either the call result or the previous flag is nonzero, and 0
            // only when both are 0.
            uint orr1146 = ctx.R0 | ctx.R1;
            ctx.Z = orr1146 == 0;
            ctx.R0 = orr1146;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816382u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816352u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += JumpCycles(33816384u, true);
                goto L56;
            }
        L55:
            Scheduler.Cycles += FetchCycles(33816352u, 1, true);
            ctx.R0 = 0u;
        L56:
            Scheduler.Cycles += FetchCycles(33816384u, 1, true);
            // [sp+12] feeds FUN_0203E43C after the loop. Because of the OR, a nonzero value in any
            // pass keeps the flag at 1 in later passes.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
        L57:
            Scheduler.Cycles += FetchCycles(33816384u, 6, true);
            // The state moves to 1 after the mode work.
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // FUN_02024730 gets 10 and 2, the same pair FUN_02024610 received before the loop.
            ctx.R0 = 10u;
            ctx.R1 = 2u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33703728u, true);
            ctx.R14 = 33816399u;
            Recomp.PushActiveCall(33816398u);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816398u)) return;
        L58:
            Scheduler.Cycles += FetchCycles(33816384u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33816440u);
            ctx.R0 = 35276832u;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33816416u);
            ctx.R0 = 34590188u;
            // Offset 32 of the 34590188 block takes a copy of the word at 35276832.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            // L58 ends at L61, so the offset-56 check still runs in the pass that finishes the
            // state-0 work.
            Scheduler.Cycles += JumpCycles(33816460u, true);
            goto L61;
        L59:
            Scheduler.Cycles += FetchCycles(33816448u, 2, true) + JumpCycles(33703400u, true);
            ctx.R14 = 33816453u;
            Recomp.PushActiveCall(33816452u);
            Funcs.FUN_020245E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816452u)) return;
        L60:
            Scheduler.Cycles += FetchCycles(33816448u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                // A zero result keeps the state at 1, so the next pass polls again at L59.
                Scheduler.Cycles += JumpCycles(33816460u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816448u, 2, true);
                // The state moves to 2 on a nonzero poll result.
                ctx.R0 = 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            }
        L61:
            Scheduler.Cycles += FetchCycles(33816448u, 3, true);
            // A nonzero word at offset 56 ends the loop.
            ctx.R0 = Loads.Word(ctx.R7 + 56u);
            uint sub1170 = ctx.R0 - 0u;
            ctx.Z = sub1170 == 0;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub1170)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816468u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816448u, 1, true);
                Scheduler.Cycles += JumpCycles(33816892u, true);
                goto L97;
            }
        L62:
            Scheduler.Cycles += FetchCycles(33816448u, 6, true) + FetchCycles(33816480u, 1, true);
            Scheduler.Cycles += ReadWordCycles(33817120u);
            ctx.R0 = 34771354u;
            ctx.R1 = 1u;
            // Bits 0 and 1 of the halfword at 34771354 are tested. The << 16 >> 16 pair mirrors a
            // Thumb zero-extension and does not change a one-bit mask. R0 keeps the whole halfword
            // for L65.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint lsr1184 = ctx.R1 >> 16;
            ctx.Z = lsr1184 == 0;
            ctx.R1 = lsr1184;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816506u, true);
                goto L65;
            }
            Scheduler.Cycles += FetchCycles(33816480u, 3, true);
            // [sp+28] is the pass count raised at L33. A count of 9, for example, passes this test
            // and leaves the loop through FUN_020CCAA0.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            uint sub1191 = ctx.R1 - 8u;
            ctx.N = (int)sub1191 < 0;
            ctx.Z = sub1191 == 0;
            ctx.C = ctx.R1 >= 8u;
            ctx.V = (int)((ctx.R1 ^ 8u) & (ctx.R1 ^ sub1191)) < 0;
            // A signed count of 8 or less skips, so these bits only count from the ninth pass on.
            // Bit 0 calls FUN_020CCAA0 with 39, bit 1 with 40, and bit 0 is checked first.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33816506u, true);
                goto L65;
            }
            Scheduler.Cycles += FetchCycles(33816480u, 3, true);
            ctx.R0 = 0u;
            // [sp+0] is the lowest stack slot, where a fifth argument goes under the ARM calling
            // convention. It is zeroed just before the call.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            // R0 = 39 for bit 0. L65 makes its own [sp+0] store and sets R0 = 40 before jumping
            // into L63.
            ctx.R0 = 39u;
        L63:
            Scheduler.Cycles += FetchCycles(33816480u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33816494u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33816494u);
            }
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            // FUN_020CCAA0 gets R0 = 39 or 40, R1 = 0, R2 = 0, R3 = 16 and the 0 stored at [sp+0].
            ctx.R3 = 16u;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += JumpCycles(34392736u, true);
            ctx.R14 = 33816505u;
            Recomp.PushActiveCall(33816504u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816504u)) return;
        L64:
            Scheduler.Cycles += FetchCycles(33816480u, 1, true);
            // After FUN_020CCAA0 the loop is left through L97, so this pass skips L66 to L95,
            // including the FUN_020249A8 call.
            Scheduler.Cycles += JumpCycles(33816892u, true);
            goto L97;
        L65:
            Scheduler.Cycles += FetchCycles(33816480u, 3, true) + FetchCycles(33816512u, 2, true);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint lsr1234 = ctx.R0 >> 16;
            ctx.Z = lsr1234 == 0;
            ctx.R0 = lsr1234;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816530u, true);
                goto L66;
            }
            Scheduler.Cycles += FetchCycles(33816512u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            uint sub1241 = ctx.R0 - 8u;
            ctx.N = (int)sub1241 < 0;
            ctx.Z = sub1241 == 0;
            ctx.C = ctx.R0 >= 8u;
            ctx.V = (int)((ctx.R0 ^ 8u) & (ctx.R0 ^ sub1241)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33816530u, true);
                goto L66;
            }
            Scheduler.Cycles += FetchCycles(33816512u, 4, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 40u;
            Scheduler.Cycles += JumpCycles(33816494u, true);
            goto L63;
        L66:
            Scheduler.Cycles += FetchCycles(33816512u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            // The test is signed greater-than 8. With a count of 8, 8 - 8 = 0 sets Z, so the
            // eighth pass still takes the copy path.
            uint sub1258 = ctx.R0 - 8u;
            ctx.N = (int)sub1258 < 0;
            ctx.Z = sub1258 == 0;
            ctx.C = ctx.R0 >= 8u;
            ctx.V = (int)((ctx.R0 ^ 8u) & (ctx.R0 ^ sub1258)) < 0;
            // Through the first eight passes, the current value at offset 16 is copied unchanged
            // into [sp+24], so L71 sees no change. From the ninth pass on, FUN_0203E3C8 supplies
            // the value.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33816546u, true);
                goto L68;
            }
            Scheduler.Cycles += FetchCycles(33816512u, 4, true);
            // [sp+24] takes the current offset-16 word, so L71 finds the two equal and skips to
            // L74, unless FUN_020789B8 changes offset 16.
            ctx.R0 = Loads.Word(ctx.R7 + 16u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            Scheduler.Cycles += JumpCycles(34048440u, true);
            ctx.R14 = 33816545u;
            Recomp.PushActiveCall(33816544u);
            // In the first eight passes, FUN_020789B8 runs in place of FUN_02085FFC and
            // FUN_0203E3C8.
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816544u)) return;
        L67:
            Scheduler.Cycles += FetchCycles(33816544u, 1, true);
            Scheduler.Cycles += JumpCycles(33816568u, true);
            goto L71;
        L68:
            Scheduler.Cycles += FetchCycles(33816544u, 2, true) + JumpCycles(34103292u, true);
            ctx.R14 = 33816551u;
            Recomp.PushActiveCall(33816550u);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816550u)) return;
        L69:
            Scheduler.Cycles += FetchCycles(33816544u, 8, true);
            Scheduler.Cycles += ReadWordCycles(33817124u);
            // The literal read is charged at a second pool slot, 33817124, but the constant is the
            // same 35250668, so the argument is base + 480 as at L23.
            ctx.R2 = 35250668u;
            ctx.R0 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            ctx.R1 = Loads.Word(ctx.R7 + 20u);
            uint add1340 = ctx.R3 + ctx.R2;
            ctx.N = (int)add1340 < 0;
            ctx.Z = add1340 == 0;
            ctx.C = add1340 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ add1340) & (ctx.R2 ^ add1340)) < 0;
            ctx.R2 = add1340;
            Scheduler.Cycles += JumpCycles(33809352u, true);
            ctx.R14 = 33816567u;
            Recomp.PushActiveCall(33816566u);
            Funcs.FUN_0203E3C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816566u)) return;
        L70:
            Scheduler.Cycles += FetchCycles(33816544u, 1, true);
            // [sp+24] takes FUN_0203E3C8's result. For example, a result of 4 against an offset-16
            // word of 3 counts as a new value at L71.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
        L71:
            Scheduler.Cycles += FetchCycles(33816544u, 4, true);
            ctx.R1 = Loads.Word(ctx.R7 + 16u);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // A new value is handled only when it differs from offset 16 of the 34809040 block.
            uint sub1363 = ctx.R0 - ctx.R1;
            ctx.Z = sub1363 == 0;
            // An unchanged value skips the table call and all of L72 and L73, and goes to the
            // state-2 check at L74.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816652u, true);
                goto L74;
            }
            Scheduler.Cycles += FetchCycles(33816576u, 13, true);
            Scheduler.Cycles += ReadWordCycles(33817124u);
            ctx.R0 = 35250668u;
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            Scheduler.Cycles += ReadWordCycles(33817128u);
            ctx.R6 = 34592824u;
            ctx.R5 = Loads.Word(ctx.R13 + 20u);
            uint add1395 = ctx.R1 + ctx.R0;
            ctx.C = add1395 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add1395) & (ctx.R0 ^ add1395)) < 0;
            ctx.R0 = add1395;
            ctx.R1 = 6u;
            // R1 = the new value * 6 and R0 = base + 576 ([sp+52]); this is the same table as L13.
            uint mul1404 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1404;
            ctx.N = (int)mul1404 < 0;
            ctx.Z = mul1404 == 0;
            ctx.R2 = Loads.Word(ctx.R13 + 4u);
            ctx.R3 = Loads.Word(ctx.R13 + 8u);
            ctx.R5 = Loads.Word(ctx.R6 + ctx.R5);
            ctx.R14 = 33816603u;
            Scheduler.Cycles += JumpCycles(ctx.R5, (ctx.R5 & 1u) != 0u);
            ctx.R14 = 33816603u;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816602u)) return;
        L72:
            Scheduler.Cycles += FetchCycles(33816576u, 3, true) + FetchCycles(33816608u, 12, true);
            // [sp+40] is refreshed with the second table's new result, so the comparison at L74
            // and the final checks at L112 use the latest one.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = Loads.Word(ctx.R13 + 48u);
            // Offset 16 takes the new value, so later passes compare against it.
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 16u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33817132u);
            ctx.R0 = 34590188u;
            // Offset 32 goes back to 0xFFFFFFFF from [sp+48], the same value L1 stored at entry.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 40u);
            Scheduler.Cycles += ReadWordCycles(33817136u);
            ctx.R0 = 35276904u;
            // 35276904 gets the result plus 84, as at L23, so a result of 2 stores 86.
            ctx.R1 = ctx.R1 + 84u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0u, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            uint sub1428 = ctx.R1 - ctx.R0;
            ctx.N = (int)sub1428 < 0;
            ctx.Z = sub1428 == 0;
            ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ sub1428)) < 0;
            // This keeps the smaller of the word at 35276832 and the new result, compared as
            // signed. For example, 7 and 4 store 4, while 3 and 4 keep 3.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33816634u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816608u, 1, true);
                ctx.R1 = ctx.R0;
            }
        L73:
            Scheduler.Cycles += FetchCycles(33816608u, 3, true) + FetchCycles(33816640u, 6, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            // The smaller value is written back to 35276832 whether or not it changed.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += ReadWordCycles(33817144u);
            ctx.R0 = 34592392u;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            // With a result of 3, the table word at 34592404 is stored at [sp+36] + 324, the slot
            // L23 wrote.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
        L74:
            Scheduler.Cycles += FetchCycles(33816640u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            uint sub1455 = ctx.R0 - 2u;
            ctx.N = (int)sub1455 < 0;
            ctx.Z = sub1455 == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ sub1455)) < 0;
            // States 0 and 1 end the pass here at L95. Only state 2 goes on to compare the word at
            // 35276832 with [sp+40].
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816886u, true);
                goto L95;
            }
            Scheduler.Cycles += FetchCycles(33816640u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            uint sub1465 = ctx.R2 - ctx.R0;
            ctx.N = (int)sub1465 < 0;
            ctx.Z = sub1465 == 0;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ sub1465)) < 0;
            // In state 2, a word at 35276832 that is greater than [sp+40] (signed) goes to
            // FUN_020743A8 instead of the mode work.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33816874u, true);
                goto L93;
            }
            Scheduler.Cycles += FetchCycles(33816640u, 2, true);
            uint sub1473 = ctx.R4 - 0u;
            ctx.Z = sub1473 == 0;
            ctx.C = ctx.R4 >= 0u;
            ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ sub1473)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816676u, true);
                goto L75;
            }
            Scheduler.Cycles += FetchCycles(33816672u, 2, true);
            uint sub1477 = ctx.R4 - 11u;
            ctx.Z = sub1477 == 0;
            ctx.C = ctx.R4 >= 11u;
            ctx.V = (int)((ctx.R4 ^ 11u) & (ctx.R4 ^ sub1477)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816694u, true);
                goto L79;
            }
        // Same mode split as L39 to L57, but all paths end at L95 and leave the state unchanged.
        L75:
            Scheduler.Cycles += FetchCycles(33816672u, 4, true);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // This repeats L39: [sp+12] = 1, then FUN_0203FB7C's result goes to FUN_0203FBD0 as
            // the second argument, with 0 as the first.
            Scheduler.Cycles += JumpCycles(33815420u, true);
            ctx.R14 = 33816685u;
            Recomp.PushActiveCall(33816684u);
            Funcs.FUN_0203FB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816684u)) return;
        L76:
            Scheduler.Cycles += FetchCycles(33816672u, 2, true);
            uint add1488 = ctx.R0 + 0u;
            ctx.C = add1488 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add1488) & (0u ^ add1488)) < 0;
            ctx.R1 = add1488;
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
        L77:
            Scheduler.Cycles += FetchCycles(33816672u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33816688u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33816688u);
            }
            Scheduler.Cycles += JumpCycles(33815504u, true);
            ctx.R14 = 33816693u;
            Recomp.PushActiveCall(33816692u);
            Funcs.FUN_0203FBD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816692u)) return;
        L78:
            Scheduler.Cycles += FetchCycles(33816672u, 1, true) + JumpCycles(33816886u, true);
            goto L95;
        L79:
            Scheduler.Cycles += FetchCycles(33816672u, 2, true);
            uint sub1501 = ctx.R4 - 10u;
            ctx.Z = sub1501 == 0;
            ctx.C = ctx.R4 >= 10u;
            ctx.V = (int)((ctx.R4 ^ 10u) & (ctx.R4 ^ sub1501)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816834u, true);
                // Modes other than 0, 10 and 11 use the third table at L88 in state 2.
                goto L88;
            }
            Scheduler.Cycles += FetchCycles(33816672u, 3, true) + FetchCycles(33816704u, 3, true);
            // As at L43, the flag is set before the comparison, so a skipped lookup still leaves
            // [sp+12] = 1.
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33817132u);
            ctx.R0 = 34590188u;
            // In state 2, this routine last wrote offset 32 at L58, L72 or L94. A word unchanged
            // since L58 or L94 copied it therefore skips the lookup and ends the pass.
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            // R2 still holds the word at 35276832, loaded before the comparison at L74. Mode 10
            // compares it with offset 32 of the 34590188 block.
            uint sub1512 = ctx.R2 - ctx.R0;
            ctx.N = (int)sub1512 < 0;
            ctx.Z = sub1512 == 0;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ sub1512)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816886u, true);
                goto L95;
            }
            Scheduler.Cycles += FetchCycles(33816704u, 12, true);
            ctx.R5 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = 6u;
            uint mul1527 = ctx.R5 * ctx.R3;
            ctx.R3 = mul1527;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = 24u;
            ctx.R1 = Loads.Word(ctx.R7 + 72u);
            uint mul1544 = ctx.R3 * ctx.R2;
            ctx.R2 = mul1544;
            uint add1545 = ctx.R1 + ctx.R2;
            ctx.N = (int)add1545 < 0;
            ctx.Z = add1545 == 0;
            ctx.C = add1545 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ add1545) & (ctx.R2 ^ add1545)) < 0;
            ctx.R1 = add1545;
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            // This branch uses a separate buffer at sp+64; its +20 path still shares sp+96 with
            // L49.
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += JumpCycles(33802432u, true);
            ctx.R14 = 33816735u;
            Recomp.PushActiveCall(33816734u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816734u)) return;
        L80:
            Scheduler.Cycles += FetchCycles(33816704u, 1, true) + FetchCycles(33816736u, 2, true);
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += JumpCycles(34037024u, true);
            ctx.R14 = 33816741u;
            Recomp.PushActiveCall(33816740u);
            // The same three tests as L44 to L47 run on the sp+64 buffer and stop at the first
            // nonzero result.
            Funcs.FUN_02075D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816740u)) return;
        L81:
            Scheduler.Cycles += FetchCycles(33816736u, 2, true);
            uint sub1560 = ctx.R0 - 0u;
            ctx.N = (int)sub1560 < 0;
            ctx.Z = sub1560 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub1560)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816764u, true);
                goto L84;
            }
            Scheduler.Cycles += FetchCycles(33816736u, 3, true);
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += JumpCycles(34037044u, true);
            ctx.R14 = 33816751u;
            Recomp.PushActiveCall(33816750u);
            Funcs.FUN_02075D34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816750u)) return;
        L82:
            Scheduler.Cycles += FetchCycles(33816736u, 2, true);
            uint sub1570 = ctx.R0 - 0u;
            ctx.N = (int)sub1570 < 0;
            ctx.Z = sub1570 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub1570)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816764u, true);
                goto L84;
            }
            Scheduler.Cycles += FetchCycles(33816736u, 3, true);
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += JumpCycles(34037064u, true);
            ctx.R14 = 33816761u;
            Recomp.PushActiveCall(33816760u);
            Funcs.FUN_02075D48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816760u)) return;
        L83:
            Scheduler.Cycles += FetchCycles(33816736u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816790u, true);
                goto L85;
            }
        L84:
            Scheduler.Cycles += FetchCycles(33816736u, 2, true) + FetchCycles(33816768u, 11, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            // As at L48, the entry is recomputed from memory, and its +4 word goes to FUN_0203FBD0
            // with 0 as the second argument.
            ctx.R1 = 35276832u;
            ctx.R2 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R1 = 6u;
            uint mul1581 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1581;
            ctx.R2 = ctx.R3 + ctx.R1;
            ctx.R1 = 24u;
            ctx.R0 = Loads.Word(ctx.R7 + 72u);
            uint mul1598 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1598;
            uint add1599 = ctx.R0 + ctx.R1;
            ctx.C = add1599 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add1599) & (ctx.R1 ^ add1599)) < 0;
            ctx.R0 = add1599;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33816688u, true);
            goto L77;
        L85:
            Scheduler.Cycles += FetchCycles(33816768u, 5, true) + FetchCycles(33816800u, 9, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R1 = 35276832u;
            ctx.R5 = Loads.Word(ctx.R7 + 16u);
            ctx.R3 = 6u;
            ctx.R1 = Loads.Word(ctx.R1);
            uint mul1618 = ctx.R5 * ctx.R3;
            ctx.R3 = mul1618;
            ctx.R3 = ctx.R1 + ctx.R3;
            ctx.R1 = 24u;
            ctx.R2 = Loads.Word(ctx.R7 + 72u);
            uint mul1635 = ctx.R3 * ctx.R1;
            ctx.R1 = mul1635;
            uint add1636 = ctx.R2 + ctx.R1;
            ctx.N = (int)add1636 < 0;
            ctx.Z = add1636 == 0;
            ctx.C = add1636 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ add1636) & (ctx.R1 ^ add1636)) < 0;
            ctx.R1 = add1636;
            ctx.R1 = Loads.Word(ctx.R1 + 20u);
            // The +20 word goes into the sp+96 buffer, the same buffer L49 uses in the state-0
            // pass.
            ctx.R0 = ctx.R13 + 96u;
            Scheduler.Cycles += JumpCycles(33807420u, true);
            ctx.R14 = 33816819u;
            Recomp.PushActiveCall(33816818u);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816818u)) return;
        L86:
            Scheduler.Cycles += FetchCycles(33816800u, 5, true);
            ctx.R0 = ctx.R13 + 96u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += JumpCycles(34042596u, true);
            ctx.R14 = 33816829u;
            Recomp.PushActiveCall(33816828u);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816828u)) return;
        L87:
            Scheduler.Cycles += FetchCycles(33816800u, 2, true) + FetchCycles(33816832u, 1, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R1 = ctx.R13 + 96u;
            Scheduler.Cycles += JumpCycles(33816688u, true);
            goto L77;
        L88:
            Scheduler.Cycles += FetchCycles(33816832u, 9, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            ctx.R0 = 6u;
            // Uses the stored new value [sp+24] * 6, not a call result as at L52.
            uint mul1660 = ctx.R1 * ctx.R0;
            ctx.R0 = mul1660;
            ctx.N = (int)mul1660 < 0;
            ctx.Z = mul1660 == 0;
            Scheduler.Cycles += ReadWordCycles(33817148u);
            // R5 takes the third table's address, as at L52, and the caller's R1 and R2 are
            // reloaded as the second and third arguments.
            ctx.R5 = 34592880u;
            ctx.R3 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            ctx.R3 = Loads.Word(ctx.R5 + ctx.R3);
            ctx.R14 = 33816853u;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
            ctx.R14 = 33816853u;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816852u)) return;
        L89:
            Scheduler.Cycles += FetchCycles(33816832u, 3, true);
            // FUN_0203FBD0 gets the table result and 0, as at L53.
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(33815504u, true);
            ctx.R14 = 33816859u;
            Recomp.PushActiveCall(33816858u);
            Funcs.FUN_0203FBD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816858u)) return;
        L90:
            Scheduler.Cycles += FetchCycles(33816832u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // As at L54, [sp+12] ends at 1 when either value is nonzero.
            uint orr1688 = ctx.R0 | ctx.R1;
            ctx.Z = orr1688 == 0;
            ctx.R0 = orr1688;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816868u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816864u, 2, true);
                ctx.R0 = 1u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += JumpCycles(33816870u, true);
                goto L92;
            }
        L91:
            Scheduler.Cycles += FetchCycles(33816864u, 1, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
        L92:
            Scheduler.Cycles += FetchCycles(33816864u, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += JumpCycles(33816886u, true);
            goto L95;
        L93:
            Scheduler.Cycles += FetchCycles(33816864u, 2, true) + JumpCycles(34030504u, true);
            ctx.R14 = 33816879u;
            Recomp.PushActiveCall(33816878u);
            // FUN_020743A8 is called with R0 still holding [sp+40] and R2 holding the word at
            // 35276832, both loaded at L74.
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816878u)) return;
        L94:
            Scheduler.Cycles += FetchCycles(33816864u, 4, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += ReadWordCycles(33817132u);
            ctx.R0 = 34590188u;
            // Offset 32 gets a copy of 35276832, so a later mode-10 pass skips its lookup while
            // the word stays the same.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
        L95:
            Scheduler.Cycles += FetchCycles(33816864u, 2, true) + JumpCycles(33704360u, true);
            ctx.R14 = 33816891u;
            Recomp.PushActiveCall(33816890u);
            // Every pass that stays in the loop ends with FUN_020249A8 and then returns to L33.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816890u)) return;
        L96:
            Scheduler.Cycles += FetchCycles(33816864u, 1, true);
            // The branch back goes to L33, whose NoteBlock and event check run on every pass.
            Scheduler.Cycles += JumpCycles(33816122u, true);
            goto L33;
        L97:
            Scheduler.Cycles += FetchCycles(33816864u, 2, true) + FetchCycles(33816896u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33817120u);
            ctx.R0 = 34771354u;
            // Loop exit: R5 = 1 when bit 1 of the halfword is set, else 0.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint lsr1765 = ctx.R0 >> 16;
            ctx.Z = lsr1765 == 0;
            // C is always clear here, because the low 16 bits are zero after the shift.
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = lsr1765;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816910u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816896u, 2, true);
                // R5 is callee-saved, so this 1 or 0 survives the table call and FUN_020789B8. At
                // L106 it selects the sign, and at L111 it selects the exit.
                ctx.R5 = 1u;
                Scheduler.Cycles += JumpCycles(33816912u, true);
                goto L99;
            }
        L98:
            Scheduler.Cycles += FetchCycles(33816896u, 1, true);
            ctx.R5 = 0u;
        L99:
            Scheduler.Cycles += FetchCycles(33816896u, 8, true);
            Scheduler.Cycles += ReadWordCycles(33817148u);
            ctx.R6 = 34592880u;
            ctx.R3 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            ctx.R3 = Loads.Word(ctx.R6 + ctx.R3);
            // R7 is set to 0 before the table call. Being callee-saved, it is still 0 at L100,
            // where R7 - 1 gives 0xFFFFFFFF. The call gets R0 = 0 plus the caller's R1 and R2.
            ctx.R7 = 0u;
            // The third table is called once more, now with R0 = 0 instead of a scaled value, and
            // with the caller's R1 and R2.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R14 = 33816929u;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
            ctx.R14 = 33816929u;
            LibRecomp.ARM9.Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816928u)) return;
        L100:
            Scheduler.Cycles += FetchCycles(33816928u, 3, true);
            // FUN_0205ED48(1, 0) runs only when the table result is not -1.
            ctx.R1 = ctx.R7 - 1u;
            uint sub1797 = ctx.R0 - ctx.R1;
            ctx.Z = sub1797 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816942u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33816928u, 4, true);
                ctx.R0 = 1u;
                uint add1805 = ctx.R7 + 0u;
                ctx.N = (int)add1805 < 0;
                ctx.Z = add1805 == 0;
                ctx.C = add1805 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ add1805) & (0u ^ add1805)) < 0;
                ctx.R1 = add1805;
                Scheduler.Cycles += JumpCycles(33942856u, true);
                ctx.R14 = 33816943u;
                Recomp.PushActiveCall(33816942u);
                Funcs.FUN_0205ED48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33816942u)) return;
            }
        L101:
            Scheduler.Cycles += FetchCycles(33816928u, 9, true) + FetchCycles(33816960u, 2, true);
            Scheduler.Cycles += ReadWordCycles(33817152u);
            ctx.R1 = 34809040u;
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            // Offset 16 is read through the literal 34809040 because R7 was set to 0 before the
            // table call.
            ctx.R2 = Loads.Word(ctx.R1 + 16u);
            ctx.R1 = 6u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint mul1839 = ctx.R2 * ctx.R1;
            ctx.R1 = mul1839;
            ctx.R7 = 0u;
            // Index = the word at 35276832 + 6 * offset 16. R6 and R7 stay 0 unless an entry read
            // below sets them.
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R6 = 0u;
            // Modes 0, 6, 8, 10, 11 and 13 read two signed bytes (L102), modes 1 and 3 read a
            // halfword (L104), and all others keep R6 = R7 = 0.
            ctx.Z = ctx.R4 == 0;
            // Mode 0 is tested first with a plain zero test. Modes 6, 10, 11, 13 and 8 follow, and
            // the last test sends every other mode to L103.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816984u, true);
                goto L102;
            }
            Scheduler.Cycles += FetchCycles(33816960u, 2, true);
            uint sub1859 = ctx.R4 - 6u;
            ctx.Z = sub1859 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816984u, true);
                goto L102;
            }
            Scheduler.Cycles += FetchCycles(33816960u, 2, true);
            uint sub1863 = ctx.R4 - 10u;
            ctx.Z = sub1863 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816984u, true);
                goto L102;
            }
            Scheduler.Cycles += FetchCycles(33816960u, 2, true);
            uint sub1867 = ctx.R4 - 11u;
            ctx.Z = sub1867 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816984u, true);
                goto L102;
            }
            Scheduler.Cycles += FetchCycles(33816960u, 2, true);
            uint sub1871 = ctx.R4 - 13u;
            ctx.Z = sub1871 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33816984u, true);
                goto L102;
            }
            Scheduler.Cycles += FetchCycles(33816960u, 2, true);
            uint sub1875 = ctx.R4 - 8u;
            ctx.Z = sub1875 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817012u, true);
                goto L103;
            }
        L102:
            Scheduler.Cycles += FetchCycles(33816960u, 4, true) + FetchCycles(33816992u, 10, true);
            // R0 is the index from L101. Times 24 it is the byte offset, which is added to the
            // address at offset 72.
            ctx.R1 = 24u;
            uint mul1882 = ctx.R0 * ctx.R1;
            ctx.R1 = mul1882;
            Scheduler.Cycles += ReadWordCycles(33817152u);
            ctx.R0 = 34809040u;
            // R6 = 1 records that an entry was read, so L113 returns R7 instead of the index.
            ctx.R6 = 1u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 16u;
            // Both bytes are sign-extended before the OR, so a byte of 0x80 or above sets all
            // higher bits. Bytes 0x02 and 0x05 give 0x205, but 0x01 and 0x80 give 0xFFFFFF80.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R2 = ctx.R0 << 8;
            ctx.R0 = 17u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint add1906 = ctx.R2 + 0u;
            ctx.C = add1906 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ add1906) & (0u ^ add1906)) < 0;
            // R7 first takes the high byte shifted left by 8, and the OR then merges in the
            // sign-extended low byte. Bytes 0xFF and 0x10 give 0xFFFFFF10.
            ctx.R7 = add1906;
            uint orr1910 = ctx.R7 | ctx.R0;
            ctx.N = (int)orr1910 < 0;
            ctx.Z = orr1910 == 0;
            ctx.R7 = orr1910;
            Scheduler.Cycles += JumpCycles(33817034u, true);
            goto L105;
        L103:
            Scheduler.Cycles += FetchCycles(33816992u, 2, true);
            uint sub1917 = ctx.R4 - 1u;
            ctx.Z = sub1917 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817020u, true);
                goto L104;
            }
            Scheduler.Cycles += FetchCycles(33816992u, 2, true);
            // Modes 1 and 3 read a halfword at L104. Any other mode goes straight to L105 with R6
            // = R7 = 0.
            uint sub1930 = ctx.R4 - 3u;
            ctx.N = (int)sub1930 < 0;
            ctx.Z = sub1930 == 0;
            ctx.C = ctx.R4 >= 3u;
            ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ sub1930)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817034u, true);
                goto L105;
            }
        L104:
            Scheduler.Cycles += FetchCycles(33816992u, 2, true) + FetchCycles(33817024u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33817152u);
            ctx.R1 = 34809040u;
            ctx.R6 = 1u;
            ctx.R2 = Loads.Word(ctx.R1 + 72u);
            ctx.R1 = 24u;
            uint mul1974 = ctx.R0 * ctx.R1;
            ctx.R1 = mul1974;
            uint add1975 = ctx.R2 + ctx.R1;
            ctx.N = (int)add1975 < 0;
            ctx.Z = add1975 == 0;
            ctx.C = add1975 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ add1975) & (ctx.R1 ^ add1975)) < 0;
            ctx.R0 = add1975;
            // The halfword at entry+18 is zero-extended. The entry lies 24 * index past the
            // address held at offset 72.
            ctx.R7 = Loads.Halfword(ctx.R0 + 18u);
        L105:
            Scheduler.Cycles += FetchCycles(33817024u, 2, true);
            Scheduler.Cycles += JumpCycles(34048440u, true);
            ctx.R14 = 33817039u;
            Recomp.PushActiveCall(33817038u);
            // R6 and R7 survive FUN_020789B8 and FUN_0203E43C because they are callee-saved, so
            // the entry result is still there at L113.
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33817038u)) return;
        L106:
            Scheduler.Cycles += FetchCycles(33817024u, 2, true);
            // R5 is 1 when bit 1 of the halfword was set at L97.
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817048u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817024u, 3, true);
                // R5 picks -1 when bit 1 was set, else 1. The << 24 followed by an arithmetic >>
                // 24 keeps the signed low byte, so 0xFFFFFFFF stays -1. Mode 12 then forces 1.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                Scheduler.Cycles += JumpCycles(33817050u, true);
                goto L108;
            }
        L107:
            Scheduler.Cycles += FetchCycles(33817024u, 1, true);
            // R0 = 1 when bit 1 was clear, and the sign extension below leaves 1 as 1.
            ctx.R0 = 1u;
        L108:
            Scheduler.Cycles += FetchCycles(33817024u, 3, true) + FetchCycles(33817056u, 1, true);
            ctx.R0 = ctx.R0 << 24;
            ctx.R1 = (uint)((int)ctx.R0 >> 24);
            uint sub2004 = ctx.R4 - 12u;
            ctx.N = (int)sub2004 < 0;
            ctx.Z = sub2004 == 0;
            ctx.C = ctx.R4 >= 12u;
            ctx.V = (int)((ctx.R4 ^ 12u) & (ctx.R4 ^ sub2004)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817060u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817056u, 1, true);
                // Mode 12 passes 1 whatever R5 holds.
                ctx.R1 = 1u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
            }
        L109:
            Scheduler.Cycles += FetchCycles(33817056u, 3, true);
            // The first argument is the [sp+12] flag and the second is that ±1.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            Scheduler.Cycles += JumpCycles(33809468u, true);
            ctx.R14 = 33817067u;
            Recomp.PushActiveCall(33817066u);
            // FUN_0203E43C gets the [sp+12] flag and the ±1 from L108. The return value is set
            // afterwards, at L113 or L114, or by L0.
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33817066u)) return;
        L110:
            Scheduler.Cycles += FetchCycles(33817056u, 4, true);
            Scheduler.Cycles += ReadWordCycles(33817152u);
            // R7 holds the entry value now, so the block address comes from the literal instead.
            ctx.R0 = 34809040u;
            // After FUN_0203E43C, any of three conditions returns 0xFFFFFFFF through L0. They are
            // a nonzero word at offset 56, a set R5, or a word at 35276832 above [sp+40] with R4
            // nonzero.
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            uint sub2024 = ctx.R0 - 0u;
            ctx.Z = sub2024 == 0;
            ctx.C = ctx.R0 >= 0u;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ sub2024)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817076u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817056u, 1, true);
                Scheduler.Cycles += JumpCycles(33815616u, true);
                goto L0;
            }
        L111:
            Scheduler.Cycles += FetchCycles(33817056u, 2, true);
            // R5 = 1 means bit 1 was set when the loop ended, and that alone returns 0xFFFFFFFF.
            uint sub2033 = ctx.R5 - 0u;
            ctx.Z = sub2033 == 0;
            ctx.C = ctx.R5 >= 0u;
            ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ sub2033)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817082u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817056u, 1, true);
                Scheduler.Cycles += JumpCycles(33815616u, true);
                goto L0;
            }
        L112:
            Scheduler.Cycles += FetchCycles(33817056u, 3, true) + FetchCycles(33817088u, 2, true);
            Scheduler.Cycles += ReadWordCycles(33817140u);
            ctx.R0 = 35276832u;
            ctx.R1 = Loads.Word(ctx.R13 + 40u);
            ctx.R0 = Loads.Word(ctx.R0);
            uint sub2042 = ctx.R0 - ctx.R1;
            ctx.N = (int)sub2042 < 0;
            ctx.Z = sub2042 == 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ sub2042)) < 0;
            // The word at 35276832 is compared with [sp+40] as signed values. Only a greater word
            // goes on to the R4 test, so mode 0 never returns 0xFFFFFFFF through this check.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33817098u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817088u, 2, true);
                uint sub2051 = ctx.R4 - 0u;
                ctx.Z = sub2051 == 0;
                ctx.C = ctx.R4 >= 0u;
                ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ sub2051)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(33817098u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(33817088u, 1, true);
                    Scheduler.Cycles += JumpCycles(33815616u, true);
                    goto L0;
                }
            }
        L113:
            Scheduler.Cycles += FetchCycles(33817088u, 2, true);
            // When an entry was read (R6 = 1), the result is R7; otherwise execution goes to L114.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33817106u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33817088u, 2, true);
                // The entry value is returned as it is. A halfword of 0x1234 from L104, for
                // example, returns 0x1234.
                uint add2063 = ctx.R7 + 0u;
                ctx.N = (int)add2063 < 0;
                ctx.Z = add2063 == 0;
                ctx.C = add2063 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ add2063) & (0u ^ add2063)) < 0;
                ctx.R0 = add2063;
                Scheduler.Cycles += JumpCycles(33817116u, true);
                goto L115;
            }
        L114:
            Scheduler.Cycles += FetchCycles(33817088u, 5, true);
            Scheduler.Cycles += ReadWordCycles(33817152u);
            ctx.R1 = 34809040u;
            // Offset 16 is read through the literal 34809040 because R7 holds the entry value, 0
            // on this path.
            ctx.R2 = Loads.Word(ctx.R1 + 16u);
            ctx.R1 = 6u;
            uint mul2076 = ctx.R2 * ctx.R1;
            ctx.R1 = mul2076;
            // R0 still holds the word at 35276832 from L112. The result is that word plus 6 *
            // offset 16, so 3 and 2 give 15.
            uint add2080 = ctx.R0 + ctx.R1;
            ctx.N = (int)add2080 < 0;
            ctx.Z = add2080 == 0;
            ctx.C = add2080 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ add2080) & (ctx.R1 ^ add2080)) < 0;
            ctx.R0 = add2080;
        L115:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += FetchCycles(33817088u, 2, true);
            // Releases the 116-byte locals, then pops R4-R7 and the return address, leaving SP at
            // its value on entry.
            ctx.R13 = ctx.R13 + 116u;
            uint saved_reg_base_9 = ctx.R13;
            // R4 to R7 are restored from the same five slots the entry wrote. The slot that held
            // R14 is read as the return address rather than back into R14.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(saved_reg_base_9 + 0u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(saved_reg_base_9 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(saved_reg_base_9 + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(saved_reg_base_9 + 12u);
            uint ret_addr = NTRModern.ARM9.Memory.Read32(saved_reg_base_9 + 16u);
            // The pop's sequential-access refund matches the one taken for the push.
            Scheduler.Cycles -= SequentialSaving(saved_reg_base_9, 5, false);
            // With R13 = 864 before the locals are released, R4 comes from 980 and R13 ends at
            // 1000, its value on entry.
            ctx.R13 = saved_reg_base_9 + 20u;
            // JumpCycles uses bit 0 of the popped address to choose Thumb or ARM timing for the
            // return.
            Scheduler.Cycles += JumpCycles(ret_addr, (ret_addr & 1u) != 0u);
            // A popped return address equal to the one captured at entry is a plain return to the
            // caller. Any other value has to be matched below, because the popped word is whatever
            // the frame slot holds when the epilogue runs.
            if ((ret_addr & ~1u) == func_end) goto R14;
            // The popped address may also name a branch target inside this routine. Each case is a
            // label start with the Thumb bit cleared, so control continues here instead of
            // leaving.
            switch (ret_addr & ~1u)
            {
                // Only branch targets appear here. 33815676, which the resume table maps to L5, is
                // not a case and lies inside the range checked below, so a popped value equal to
                // it raises the jump error.
                case 33815616u: goto L0;
                case 33815622u: goto L1;
                case 33815642u: goto L2;
                case 33815650u: goto L3;
                case 33815658u: goto L4;
                case 33815696u: goto L6;
                case 33815712u: goto L7;
                case 33815738u: goto L9;
                case 33815780u: goto L11;
                case 33815824u: goto L13;
                case 33815850u: goto L14;
                case 33815882u: goto L15;
                case 33815900u: goto L16;
                case 33815916u: goto L17;
                case 33815918u: goto L18;
                case 33815934u: goto L19;
                case 33815962u: goto L23;
                case 33816122u: goto L33;
                case 33816140u: goto L34;
                case 33816144u: goto L35;
                case 33816154u: goto L37;
                case 33816186u: goto L39;
                case 33816198u: goto L41;
                case 33816204u: goto L43;
                case 33816278u: goto L48;
                case 33816304u: goto L49;
                case 33816348u: goto L52;
                case 33816366u: goto L53;
                case 33816382u: goto L55;
                case 33816384u: goto L56;
                case 33816386u: goto L57;
                case 33816448u: goto L59;
                case 33816460u: goto L61;
                case 33816468u: goto L62;
                case 33816494u: goto L63;
                case 33816506u: goto L65;
                case 33816530u: goto L66;
                case 33816546u: goto L68;
                case 33816568u: goto L71;
                case 33816602u: goto L72;
                case 33816634u: goto L73;
                case 33816652u: goto L74;
                case 33816676u: goto L75;
                case 33816688u: goto L77;
                case 33816694u: goto L79;
                case 33816764u: goto L84;
                case 33816790u: goto L85;
                case 33816834u: goto L88;
                case 33816852u: goto L89;
                case 33816868u: goto L91;
                case 33816870u: goto L92;
                case 33816874u: goto L93;
                case 33816886u: goto L95;
                case 33816892u: goto L97;
                case 33816910u: goto L98;
                case 33816912u: goto L99;
                case 33816928u: goto L100;
                case 33816942u: goto L101;
                case 33816984u: goto L102;
                case 33817012u: goto L103;
                case 33817020u: goto L104;
                case 33817034u: goto L105;
                case 33817048u: goto L107;
                case 33817050u: goto L108;
                case 33817060u: goto L109;
                case 33817076u: goto L111;
                case 33817082u: goto L112;
                case 33817098u: goto L113;
                case 33817106u: goto L114;
                case 33817116u: goto L115;
            }
            // Addresses from 33815598 up to 33817155 (33815598 + 1558 - 1) lie inside this routine
            // but are not label starts, so they raise a jump error. The entry address 33815596
            // falls outside this range and takes the indirect path.
            if ((ret_addr & ~1u) - 33815598u < 1558u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FC2C", 33817118u, ret_addr);
            // R14 is read before the indirect jump because the jumped-to code may change it.
            // TailJump gets that earlier value together with func_end.
            uint saved_lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_addr);
            // After TailJump, control falls through the R14 label, so the CPSR write below runs on
            // this path as well as after a plain return.
            LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, func_end);
        // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address and the
        // other CPSR bits are kept.
        R14:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ret_addr & 1u) << 5, 255);
        }
    }
}
