/*
 * Runs the guest routine at address 0x206F5F0 on the emulated register context `ctx`, and keeps
 * `Scheduler.Cycles` in step by charging fetch, read and jump costs block by block, servicing
 * events whenever the count reaches `Scheduler.NextEvent`. It gets a pointer from `FUN_02026998`
 * and fills that area through `FUN_0206F4FC`. Then it walks the zero-terminated halfwords at that
 * pointer plus 2048. It passes each one to `FUN_0205BAA8` with a running offset in R5. A budget in
 * R6 decides how many halfwords are handled before each `FUN_020249A8` call. Control moves only by
 * labels tied to guest addresses. A pending resume jumps straight to one of them, and every call
 * checks `Recomp.IsUnwinding` before going on. Locals live at fixed offsets in the emulated stack
 * frame, and a counter at word 35250808+12 is shared with other code.
 */
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is saved at SP+8 and reused for both `FUN_0206F4FC` calls, and R2 and R3 are
        /// saved at SP+12 and SP+16 for the cleanup test at L53. The two stacked arguments at
        /// SP+640 and SP+644 switch on the per-line offset step and the line counting step. Guest
        /// registers R3 to R7 and LR are restored at L56 before the routine returns or jumps on.
        /// </summary>
        public static void FUN_0206F5F0(LibRecomp.RecompContext ctx)
        {
            // Records that the routine was entered at its start address, before any resume
            // dispatch can skip into the middle.
            Recomp.NoteEntry(34010608u);
            // Keeps the caller's return address with the Thumb bit cleared. At exit the popped
            // return address is compared with it to choose between a plain return and a jump
            // dispatch.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume names the guest address after one of the calls, or the head of a
            // loop. The first `TakePendingResume` that matches jumps to the label for that
            // address, so execution restarts there with the register and stack state already in
            // `ctx` and memory, and skips the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34010638u)) goto L0;
                if (Recomp.TakePendingResume(34010646u)) goto L1;
                if (Recomp.TakePendingResume(34010650u)) goto L2;
                if (Recomp.TakePendingResume(34010680u)) goto L3;
                if (Recomp.TakePendingResume(34010724u)) goto L4;
                if (Recomp.TakePendingResume(34010734u)) goto L5;
                if (Recomp.TakePendingResume(34010738u)) goto L6;
                if (Recomp.TakePendingResume(34010748u)) goto L7;
                if (Recomp.TakePendingResume(34010766u)) goto L8;
                if (Recomp.TakePendingResume(34010772u)) goto L9;
                if (Recomp.TakePendingResume(34010782u)) goto L10;
                if (Recomp.TakePendingResume(34010796u)) goto L11;
                if (Recomp.TakePendingResume(34010810u)) goto L12;
                if (Recomp.TakePendingResume(34010816u)) goto L13;
                if (Recomp.TakePendingResume(34010826u)) goto L14;
                if (Recomp.TakePendingResume(34010852u)) goto L15;
                if (Recomp.TakePendingResume(34010866u)) goto L16;
                if (Recomp.TakePendingResume(34010884u)) goto L17;
                if (Recomp.TakePendingResume(34010898u)) goto L18;
                if (Recomp.TakePendingResume(34010908u)) goto L19;
                if (Recomp.TakePendingResume(34010910u)) goto L20;
                if (Recomp.TakePendingResume(34010936u)) goto L21;
                if (Recomp.TakePendingResume(34010946u)) goto L22;
                if (Recomp.TakePendingResume(34010952u)) goto L23;
                if (Recomp.TakePendingResume(34010974u)) goto L24;
                if (Recomp.TakePendingResume(34010982u)) goto L25;
                if (Recomp.TakePendingResume(34010994u)) goto L26;
                if (Recomp.TakePendingResume(34011000u)) goto L27;
                if (Recomp.TakePendingResume(34011010u)) goto L28;
                if (Recomp.TakePendingResume(34011036u)) goto L29;
                if (Recomp.TakePendingResume(34011068u)) goto L30;
                if (Recomp.TakePendingResume(34011082u)) goto L31;
                if (Recomp.TakePendingResume(34011088u)) goto L32;
                if (Recomp.TakePendingResume(34011096u)) goto L33;
                if (Recomp.TakePendingResume(34011120u)) goto L34;
                if (Recomp.TakePendingResume(34011136u)) goto L35;
                if (Recomp.TakePendingResume(34011158u)) goto L36;
                if (Recomp.TakePendingResume(34011168u)) goto L37;
                if (Recomp.TakePendingResume(34011182u)) goto L38;
                if (Recomp.TakePendingResume(34011186u)) goto L39;
                if (Recomp.TakePendingResume(34011204u)) goto L40;
                if (Recomp.TakePendingResume(34011218u)) goto L41;
                if (Recomp.TakePendingResume(34011222u)) goto L42;
                if (Recomp.TakePendingResume(34011224u)) goto L43;
                if (Recomp.TakePendingResume(34011228u)) goto L44;
                if (Recomp.TakePendingResume(34011240u)) goto L45;
                if (Recomp.TakePendingResume(34011244u)) goto L46;
                if (Recomp.TakePendingResume(34011252u)) goto L47;
                if (Recomp.TakePendingResume(34011256u)) goto L48;
                if (Recomp.TakePendingResume(34011260u)) goto L49;
                if (Recomp.TakePendingResume(34011270u)) goto L50;
                if (Recomp.TakePendingResume(34011290u)) goto L51;
                if (Recomp.TakePendingResume(34011294u)) goto L52;
                if (Recomp.TakePendingResume(34011300u)) goto L53;
                if (Recomp.TakePendingResume(34011312u)) goto L54;
                if (Recomp.TakePendingResume(34011326u)) goto L55;
                if (Recomp.TakePendingResume(34011332u)) goto L56;
            }
            // Charges the fetch cost of the entry block, which spans two address groups. It then
            // gives pending events a chance to run before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34010592u, 8, true) + CPUTiming.FetchCycles(34010624u, 7, true);
            Recomp.NoteBlock(ctx, 34010608u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x206F5F0u);
            }

            // Pushes R3–R7 and LR as six words in ascending register order, 24 bytes below the old
            // SP. L56 pops them from the same layout.
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2 - 24u;
            Memory.Write32(r13_3, ctx.R3);
            Memory.Write32(r13_3 + 4u, ctx.R4);
            Memory.Write32(r13_3 + 8u, ctx.R5);
            Memory.Write32(r13_3 + 12u, ctx.R6);
            Memory.Write32(r13_3 + 16u, ctx.R7);
            Memory.Write32(r13_3 + 20u, ctx.R14);
            // The push's cycle cost is reduced by whatever `SequentialSaving` reports for six
            // sequential word writes at this address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, true);
            ctx.R13 = r13_2 - 24u;
            // 508 + 108 gives a 616-byte local frame. Together with the 24-byte save area, the
            // caller's SP sits at SP+640, so SP+640 and SP+644 are the first two words the caller
            // passed on the stack.
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 0x6Cu;
            // The incoming R0 stays at SP+8 for the whole routine, because R0 is overwritten by
            // every call.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // Both stacked arguments are read and written back to the same slots. The tests at
            // L10, L29 (SP+640) and L17 (SP+644) read these slots directly.
            ctx.R0 = Loads.Word(ctx.R13 + 640u);
            ctx.R4 = 1u;
            Memory.Write32(ctx.R13 + 640u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 644u);
            // R4 = 1 << 12 = 4096, then passed as R0 to `FUN_02026998` through an add of zero that
            // also sets the flags.
            ctx.R4 <<= 12;
            Memory.Write32(ctx.R13 + 644u, ctx.R0);
            uint r1 = ctx.R4;
            uint r2_ = 0u;
            uint result4 = r1 + r2_;
            // Flags follow an add of zero: N and Z come from the value, and C and V end up false,
            // because adding zero can neither carry nor overflow.
            ctx.N = (result4 & 0x80000000u) != 0u;
            ctx.Z = result4 == 0u;
            ctx.C = result4 < r1;
            ctx.V = (int)((r1 ^ result4) & (r2_ ^ result4)) < 0;
            ctx.R0 = result4;
            // The incoming R2 and R3 are kept so the end of the routine can decide whether to make
            // the extra virtual call at L54.
            Memory.Write32(ctx.R13 + 12u, ctx.R2);
            Memory.Write32(ctx.R13 + 16u, ctx.R3);
            // Each direct call charges the jump, sets R14 to the return address with bit 0 set to
            // mark Thumb state, and brackets the call with `PushActiveCall`/`PopActiveCall` keyed
            // by the call site.
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34010639u;
            Recomp.PushActiveCall(34010638);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // If a callee started unwinding and this call site is not the resume target, the
            // routine returns at once so unwinding can continue. Otherwise it falls through to the
            // label after the call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010638u))
            {
                return;
            }

            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010624u, 4, true);
            // R1 = 4096 >> 1 = 2048. The pointer returned by `FUN_02026998` is kept at SP+68, and
            // R7 becomes that pointer plus 2048. All later halfword scans read from R7, while
            // SP+68 itself is handed to `FUN_0206F4FC`, `FUN_020258D4` and `FUN_02026CE8`.
            ctx.R1 = ctx.R4 >> 1;
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            uint r0_3 = ctx.R0;
            uint r1_4 = ctx.R1;
            uint result10 = r0_3 + r1_4;
            ctx.C = result10 < r0_3;
            ctx.V = (int)((r0_3 ^ result10) & (r1_4 ^ result10)) < 0;
            ctx.R7 = result10;
            // R4 = 2 is the count for the `FUN_020249A8` loop that follows.
            uint result11 = 2u;
            ctx.N = (result11 & 0x80000000u) != 0u;
            ctx.Z = result11 == 0u;
            ctx.R4 = result11;
            // L1 is a loop head, so it records the block and checks for events on every pass.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010624u, 2, true);
            Recomp.NoteBlock(ctx, 34010646u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010646u);
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34010651u;
            Recomp.PushActiveCall(34010650);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010650u))
            {
                return;
            }

            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010624u, 3, true);
            // Decrements R4 and loops while R4 is still greater than zero, signed (Z clear and N
            // equal to V). Trace: 2 becomes 1 and loops, 1 becomes 0 and exits, so `FUN_020249A8`
            // runs exactly twice.
            ctx.R4 -= 1u;
            uint result14 = ctx.R4;
            uint r2_6 = 0u;
            uint result15 = result14 - r2_6;
            ctx.N = (result15 & 0x80000000u) != 0u;
            ctx.Z = result15 == 0u;
            ctx.C = result14 >= r2_6;
            ctx.V = (int)((result14 ^ r2_6) & (result14 ^ result15)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010646u, true);
                goto L1;
            }

            // The two `ReadWordCycles` charges come with loading the fixed constants 35250808 and
            // 34741492 into registers.
            Scheduler.Cycles += CPUTiming.FetchCycles(34010656u, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R0 = 35250808u;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011344u);
            ctx.R4 = 34741492u;
            // Clears the word at 35250808+12. L28 reads it as a line counter, L36 increments it,
            // and L51 resets it.
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            // R0 is the object pointer at word 34741492+44. Its word at +16 is kept at SP+36 for
            // the per-halfword calls. Its signed halfword at +24 is kept at SP+28 as the value R5
            // is reset to at each line start.
            ctx.R0 = Loads.Word(ctx.R4 + 44u);
            ctx.R1 = Loads.Word(ctx.R0 + 16u);
            Memory.Write32(ctx.R13 + 36u, ctx.R1);
            uint result22 = 24u;
            ctx.N = (result22 & 0x80000000u) != 0u;
            ctx.Z = result22 == 0u;
            ctx.R1 = result22;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Memory.Write32(ctx.R13 + 28u, ctx.R1);
            // `FUN_0205C144` gets that object in R0 and the halfword in R1. Its result, kept at
            // SP+64, is the per-line step used in the offset formulas at L3, L20 and L29.
            Scheduler.Cycles += CPUTiming.JumpCycles(33931588u, true);
            ctx.R14 = 34010681u;
            Recomp.PushActiveCall(34010680);
            Funcs.FUN_0205C144(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010680u))
            {
                return;
            }

            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010656u, 4, true) + CPUTiming.FetchCycles(34010688u, 16, true) + CPUTiming.FetchCycles(34010720u, 2, true);
            // SP+60 holds the object at +20 of the same pointer. It is the target of the virtual
            // calls at L3 and L50 and the first argument to `FUN_0205BAA8`.
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 44u);
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            ctx.R0 = 1u;
            // SP+56 = 1 marks that the next halfword handled starts a line, which makes L28
            // compute a new line offset.
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = 3u;
            // SP+44 = 3 is the default line count. L17 replaces it when SP+644 is nonzero.
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64u);
            // R1 = 3 × step. Adding the sign bit before the arithmetic shift divides by 2 rounding
            // toward zero. Step 16: 48 → 24, so SP+52 = 96 − 24 = 72. Step −5: −15 → −7.
            ctx.R1 = ctx.R0 << 1;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 96u;
            uint r0_21 = ctx.R0;
            uint r1_17 = ctx.R1;
            uint result23 = r0_21 - r1_17;
            ctx.C = r0_21 >= r1_17;
            ctx.V = (int)((r0_21 ^ r1_17) & (r0_21 ^ result23)) < 0;
            ctx.R0 = result23;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            uint result25 = 0u;
            ctx.N = (result25 & 0x80000000u) != 0u;
            ctx.Z = result25 == 0u;
            ctx.R1 = result25;
            // Virtual call: R2 is the function pointer found at offset 12 of the table whose
            // address is the object's first word. R0 is the object and R1 is 0. `LookupFunc`
            // resolves the guest address, and its bit 0 selects Thumb timing in `JumpCycles`.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12u);
            uint r2_22 = ctx.R2;
            ctx.R14 = 34010725u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_22, (r2_22 & 1u) != 0u);
            ctx.R14 = 34010725u;
            Recomp.LookupFunc(r2_22).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010724u))
            {
                return;
            }

            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010720u, 5, true);
            // First fill: `FUN_0206F4FC` is called with the saved R0, the SP+68 pointer and 61. A
            // zero result in R4 sends control through L52 straight to cleanup, so the outer loop
            // body never runs.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R13 + 68u);
            uint result29 = 61u;
            ctx.N = (result29 & 0x80000000u) != 0u;
            ctx.Z = result29 == 0u;
            ctx.R2 = result29;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364u, true);
            ctx.R14 = 34010735u;
            Recomp.PushActiveCall(34010734);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010734u))
            {
                return;
            }

            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010720u, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011294u, true);
            goto L52;
            // L6 is the head of the outer loop. Each pass handles the halfwords produced by the
            // latest fill.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010720u, 5, true);
            Recomp.NoteBlock(ctx, 34010738u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010738u);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011344u);
            // R6 starts each pass at zero. `FUN_020255F8`, called with the word at 34741492+36,
            // returns the amount (kept at SP+48) that is added to R6 after each halfword handled.
            ctx.R0 = 34741492u;
            uint result33 = 0u;
            ctx.N = (result33 & 0x80000000u) != 0u;
            ctx.Z = result33 == 0u;
            ctx.R6 = result33;
            ctx.R0 = Loads.Word(ctx.R0 + 36u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33707512u, true);
            ctx.R14 = 34010749u;
            Recomp.PushActiveCall(34010748);
            Funcs.FUN_020255F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010748u))
            {
                return;
            }

            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010720u, 2, true) + CPUTiming.FetchCycles(34010752u, 7, true);
            // `FUN_020258D4` gets R0 = 0, R1 = R7, R2 = the SP+68 pointer, R3 = 1 << 10 = 1024,
            // and a fifth stacked argument of 0 at [SP]. For a left shift by 10, C takes bit 22 of
            // the old R3.
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 68u);
            ctx.R0 = 0u;
            uint r0_31 = ctx.R7;
            uint r1_25 = 0u;
            uint result38 = r0_31 + r1_25;
            ctx.V = (int)((r0_31 ^ result38) & (r1_25 ^ result38)) < 0;
            ctx.R1 = result38;
            uint result39 = ctx.R3 << 10;
            ctx.N = (result39 & 0x80000000u) != 0u;
            ctx.Z = result39 == 0u;
            ctx.C = (ctx.R3 & 0x400000u) != 0u;
            ctx.R3 = result39;
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708244u, true);
            ctx.R14 = 34010767u;
            Recomp.PushActiveCall(34010766);
            Funcs.FUN_020258D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010766u))
            {
                return;
            }

            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010752u, 3, true);
            // `FUN_02025A54` is called with R7, and its result is compared unsigned with 61.
            uint r0_36 = ctx.R7;
            uint r1_28 = 0u;
            uint result42 = r0_36 + r1_28;
            ctx.N = (result42 & 0x80000000u) != 0u;
            ctx.Z = result42 == 0u;
            ctx.C = result42 < r0_36;
            ctx.V = (int)((r0_36 ^ result42) & (r1_28 ^ result42)) < 0;
            ctx.R0 = result42;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628u, true);
            ctx.R14 = 34010773u;
            Recomp.PushActiveCall(34010772);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010772u))
            {
                return;
            }

            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010752u, 2, true);
            uint r0_38 = ctx.R0;
            uint result45 = 61u;
            ctx.C = r0_38 >= result45;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010782u, true);
            }
            else
            {
                // When the result is 61 or more, a zero halfword (R6 is 0 here) is stored at
                // R7+122, which is halfword index 61. Every later scan from R7 then stops there at
                // the latest.
                Scheduler.Cycles += CPUTiming.FetchCycles(34010752u, 3, true);
                ctx.R0 = ctx.R7;
                ctx.R0 += 122u;
                Memory.Write16(ctx.R0, (ushort)ctx.R6);
            }

            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010752u, 1, true) + CPUTiming.FetchCycles(34010784u, 2, true);
            // A zero first stacked argument skips measuring, so R5 is left as it is and L17
            // follows.
            ctx.R0 = Loads.Word(ctx.R13 + 640u);
            uint r0_40 = ctx.R0;
            ctx.Z = r0_40 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010884u, true);
                goto L17;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010784u, 4, true);
            uint r0_43 = ctx.R7;
            uint r1_31 = 0u;
            uint result47 = r0_43 + r1_31;
            ctx.C = result47 < r0_43;
            ctx.V = (int)((r0_43 ^ result47) & (r1_31 ^ result47)) < 0;
            ctx.R0 = result47;
            uint result48 = 10u;
            ctx.N = (result48 & 0x80000000u) != 0u;
            ctx.Z = result48 == 0u;
            ctx.R1 = result48;
            // `FUN_0206F8D4` is called with R7 and 10. A nonzero result is treated as a pointer
            // into the halfwords at R7.
            Scheduler.Cycles += CPUTiming.JumpCycles(34011348u, true);
            ctx.R14 = 34010797u;
            Recomp.PushActiveCall(34010796);
            Funcs.FUN_0206F8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010796u))
            {
                return;
            }

            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010784u, 2, true);
            uint r0_46 = ctx.R0;
            ctx.Z = r0_46 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010810u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34010784u, 5, true);
                // Count = (returned pointer − R7) / 2, rounded toward zero: the number of
                // halfwords before that position. For a pointer 12 bytes past R7 the count is 6.
                uint r0_49 = ctx.R0;
                uint r1_37 = ctx.R7;
                uint result51 = r0_49 - r1_37;
                ctx.R1 = result51;
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34010816u, true);
                goto L13;
            }

            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010784u, 3, true);
            uint r0_52 = ctx.R7;
            uint r1_40 = 0u;
            uint result54 = r0_52 + r1_40;
            ctx.N = (result54 & 0x80000000u) != 0u;
            ctx.Z = result54 == 0u;
            ctx.C = result54 < r0_52;
            ctx.V = (int)((r0_52 ^ result54) & (r1_40 ^ result54)) < 0;
            ctx.R0 = result54;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628u, true);
            ctx.R14 = 34010817u;
            Recomp.PushActiveCall(34010816);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010816u))
            {
                return;
            }

            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010816u, 5, true);
            // SP+24 holds the count, SP+84 the running sum (starting at 0) and R4 the index.
            // Entering at the L16 test means a count of zero or less runs no iterations.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 84u, ctx.R0);
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010866u, true);
            goto L16;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010816u, 11, true) + CPUTiming.FetchCycles(34010848u, 2, true);
            Recomp.NoteBlock(ctx, 34010826u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010826u);
            }

            // Per-halfword virtual call on the SP+36 object: [SP] = 256 as the fifth argument, R2
            // = halfword R7[R4], R1 = SP+96 as an out slot, and R3 = SP+360. SP+72 receives the
            // table pointer and then the function pointer; nothing in this routine reads it.
            ctx.R0 = 1u;
            ctx.R0 <<= 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            uint result61 = ctx.R4 << 1;
            ctx.N = (result61 & 0x80000000u) != 0u;
            ctx.Z = result61 == 0u;
            ctx.C = (ctx.R4 & 0x80000000u) != 0u;
            ctx.R2 = result61;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            Memory.Write32(ctx.R13 + 72u, ctx.R5);
            ctx.R5 = Loads.Word(ctx.R5 + 12u);
            ctx.R1 = ctx.R13 + 96u;
            ctx.R3 = ctx.R13 + 360u;
            Memory.Write32(ctx.R13 + 72u, ctx.R5);
            uint r5_63 = ctx.R5;
            ctx.R14 = 34010853u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r5_63, (r5_63 & 1u) != 0u);
            ctx.R14 = 34010853u;
            Recomp.LookupFunc(r5_63).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010852u))
            {
                return;
            }

            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010848u, 7, true);
            // The word the callee left at SP+96 is used as a pointer. The signed byte at +2 from
            // it is added into SP+84, and R4 moves to the next index.
            ctx.R1 = Loads.Word(ctx.R13 + 96u);
            ctx.R0 = 2u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 84u);
            ctx.R4 += 1u;
            ctx.R0 += ctx.R1;
            Memory.Write32(ctx.R13 + 84u, ctx.R0);
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010848u, 3, true);
            // Loops while index < count, signed (N differs from V).
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            uint r4_70 = ctx.R4;
            uint r0_73 = ctx.R0;
            uint result68 = r4_70 - r0_73;
            ctx.N = (result68 & 0x80000000u) != 0u;
            ctx.V = (int)((r4_70 ^ r0_73) & (r4_70 ^ result68)) < 0;
            if (((ctx.N != ctx.V) ? 1 : 0) != 0)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010826u, true);
                goto L14;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010848u, 4, true) + CPUTiming.FetchCycles(34010880u, 2, true);
            // R5 = sign-extended low 16 bits of 128 − (sum >> 1, arithmetic). Sum 40 gives 108,
            // and sum 300 gives −22.
            ctx.R0 = Loads.Word(ctx.R13 + 84u);
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 128u;
            ctx.R0 -= ctx.R1;
            ctx.R0 <<= 16;
            ctx.R5 = (uint)((int)ctx.R0 >> 16);
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 3, true);
            // A zero second stacked argument keeps the default line count 3 and the SP+52 value
            // from L3, and leaves SP+32 unwritten until L29.
            ctx.R0 = Loads.Word(ctx.R13 + 644u);
            uint r0_76 = ctx.R0;
            ctx.Z = r0_76 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010936u, true);
                goto L21;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 4, true);
            // The line count restarts at 1, and R1 scans from R7. Every halfword equal to 10
            // before the zero terminator adds one.
            ctx.R0 = 1u;
            ctx.R1 = ctx.R7;
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34010910u, true);
            goto L20;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 2, true);
            Recomp.NoteBlock(ctx, 34010898u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010898u);
            }

            uint r0_78 = ctx.R0 - 10u;
            ctx.Z = r0_78 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010908u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 44u);
                ctx.R0 += 1u;
                Memory.Write32(ctx.R13 + 44u, ctx.R0);
            }

            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 1, true);
            // Steps R1 to the next halfword whether or not the current one was 10.
            ctx.R1 += 2u;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010880u, 1, true) + CPUTiming.FetchCycles(34010912u, 2, true);
            ctx.R0 = Loads.Halfword(ctx.R1);
            uint r0_85 = ctx.R0;
            ctx.Z = r0_85 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010898u, true);
                goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010912u, 10, true);
            ctx.R1 = Loads.Word(ctx.R13 + 44u);
            ctx.R0 = Loads.Word(ctx.R13 + 64u);
            uint r1_58 = ctx.R1 * ctx.R0;
            ctx.R0 = r1_58;
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 96u;
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010912u, 4, true) + CPUTiming.FetchCycles(34010944u, 1, true);
            // SP+76 = 4096 is taken out of the budget on each L46 pass. R4 becomes the cursor over
            // the halfwords at R7.
            ctx.R0 = 1u;
            ctx.R0 <<= 12;
            ctx.R4 = ctx.R7;
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34011244u, true);
            goto L46;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 3, true);
            Recomp.NoteBlock(ctx, 34010946u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010946u);
            }

            // L22 removes one 4096 unit from the budget, then L44 decides whether halfwords can be
            // handled.
            ctx.R0 = Loads.Word(ctx.R13 + 76u);
            ctx.R6 -= ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011228u, true);
            goto L44;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 2, true);
            Recomp.NoteBlock(ctx, 34010952u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010952u);
            }

            // Halfword 64 followed by 64 goes to L27 and is handled as an ordinary value. Halfword
            // 64 followed by 119 starts a number. Halfword 64 followed by anything else skips both
            // halfwords (R4 += 2 here and again at L42).
            uint r1_69 = ctx.R1 - 64u;
            ctx.Z = r1_69 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011000u, true);
                goto L27;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            uint r0_95 = ctx.R0 - 64u;
            ctx.Z = r0_95 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011000u, true);
                goto L27;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 4, true);
            ctx.R4 += 2u;
            ctx.R0 = Loads.Halfword(ctx.R4);
            uint r0_97 = ctx.R0 - 119u;
            ctx.Z = r0_97 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011222u, true);
                goto L42;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 2, true);
            // R0 is the number accumulator. L25 steps past the 119 before reading the first digit.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010982u, true);
            goto L25;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010944u, 1, true) + CPUTiming.FetchCycles(34010976u, 3, true);
            Recomp.NoteBlock(ctx, 34010974u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34010974u);
            }

            // R0 = R0 × 10 + R1 − 48. For halfwords 49, 50 the result is 12.
            ctx.R2 = 10u;
            uint r0_100 = ctx.R0 * ctx.R2;
            ctx.R2 = r0_100;
            ctx.R0 = ctx.R1 + ctx.R2;
            ctx.R0 -= 48u;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010976u, 4, true);
            ctx.R4 += 2u;
            ctx.R1 = Loads.Halfword(ctx.R4);
            uint r1_73 = ctx.R1;
            uint result75 = 48u;
            // A halfword below 48 or above 57 ends the number without being consumed. L26 jumps to
            // L43, skipping L42's increment, so the cursor still points at it on the next L44
            // check.
            ctx.C = r1_73 >= result75;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34010994u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34010976u, 2, true);
                uint r1_76 = ctx.R1;
                uint result78 = 57u;
                uint result79 = r1_76 - result78;
                ctx.Z = result79 == 0u;
                ctx.C = r1_76 >= result78;
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34010974u, true);
                    goto L24;
                }
            }

            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010976u, 3, true);
            // Adds value << 12 to R6. Halfwords 64, 119, 50 add 8192, the cost of two L46 passes,
            // and so hold back handling for that many `FUN_020249A8` calls.
            ctx.R0 <<= 12;
            ctx.R6 += ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011224u, true);
            goto L43;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010976u, 2, true);
            // Halfword 10 is skipped and sets SP+56, so the next handled halfword starts a new
            // line.
            uint r1_78 = ctx.R1 - 10u;
            ctx.Z = r1_78 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011010u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34010976u, 2, true) + CPUTiming.FetchCycles(34011008u, 1, true);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13 + 56u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011222u, true);
                goto L42;
            }

            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011008u, 3, true);
            // At a line start the flag is cleared, and R0 = min(counter at 35250808+12, line count
            // at SP+44), compared signed.
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            uint r0_104 = ctx.R0;
            ctx.Z = r0_104 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011168u, true);
                goto L37;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34011008u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R1 = 35250808u;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R0 = 35250808u;
            ctx.R2 = Loads.Word(ctx.R1 + 12u);
            ctx.R1 = Loads.Word(ctx.R13 + 44u);
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            uint r2_87 = ctx.R2;
            uint r1_87 = ctx.R1;
            uint result90 = r2_87 - r1_87;
            ctx.N = (result90 & 0x80000000u) != 0u;
            ctx.V = (int)((r2_87 ^ r1_87) & (r2_87 ^ result90)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011036u, true);
                goto L29;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34011008u, 1, true);
            ctx.R0 = ctx.R1;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011008u, 2, true) + CPUTiming.FetchCycles(34011040u, 10, true);
            // R5 is reset to the SP+28 value, and SP+32 = sign16(SP+52 + R0 × step). With SP+52 =
            // 72 and step 16: counter 0 gives 72, and counter 1 gives 88.
            ctx.R1 = Loads.Word(ctx.R13 + 64u);
            ctx.R5 = Loads.Word(ctx.R13 + 28u);
            ctx.R2 = ctx.R1;
            uint r0_116 = ctx.R0 * ctx.R2;
            ctx.R2 = r0_116;
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // When SP+640 is nonzero, the rest of this line from R4 is measured the same way as at
            // L10. The index is kept at SP+80, the count at SP+20 and the sum at SP+40.
            ctx.R0 = Loads.Word(ctx.R13 + 640u);
            uint r0_118 = ctx.R0;
            ctx.Z = r0_118 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011158u, true);
                goto L36;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34011040u, 4, true);
            uint r0_121 = ctx.R4;
            uint r1_96 = 0u;
            uint result94 = r0_121 + r1_96;
            ctx.C = result94 < r0_121;
            ctx.V = (int)((r0_121 ^ result94) & (r1_96 ^ result94)) < 0;
            ctx.R0 = result94;
            uint result95 = 10u;
            ctx.N = (result95 & 0x80000000u) != 0u;
            ctx.Z = result95 == 0u;
            ctx.R1 = result95;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011348u, true);
            ctx.R14 = 34011069u;
            Recomp.PushActiveCall(34011068);
            Funcs.FUN_0206F8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011068u))
            {
                return;
            }

            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011040u, 2, true);
            uint r0_124 = ctx.R0;
            ctx.Z = r0_124 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011082u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011072u, 5, true);
                // Same count formula as at L11, measured from the cursor R4 instead of R7.
                uint r0_127 = ctx.R0;
                uint r1_101 = ctx.R4;
                uint result99 = r0_127 - r1_101;
                ctx.R1 = result99;
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011088u, true);
                goto L32;
            }

            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011072u, 3, true);
            uint r0_130 = ctx.R4;
            uint r1_104 = 0u;
            uint result102 = r0_130 + r1_104;
            ctx.N = (result102 & 0x80000000u) != 0u;
            ctx.Z = result102 == 0u;
            ctx.C = result102 < r0_130;
            ctx.V = (int)((r0_130 ^ result102) & (r1_104 ^ result102)) < 0;
            ctx.R0 = result102;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628u, true);
            ctx.R14 = 34011089u;
            Recomp.PushActiveCall(34011088);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011088u))
            {
                return;
            }

            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011072u, 4, true);
            // R0 = 0 enters L35, which stores it as the first index at SP+80.
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34011136u, true);
            goto L35;
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011072u, 4, true) + CPUTiming.FetchCycles(34011104u, 8, true);
            Recomp.NoteBlock(ctx, 34011096u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34011096u);
            }

            // Same virtual call as at L14, with R2 = halfword R4[index], out slot R1 = SP+88, and
            // R3 = SP+104.
            ctx.R0 = 1u;
            ctx.R0 <<= 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R2 = Loads.Word(ctx.R13 + 80u);
            ctx.R5 = Loads.Word(ctx.R0);
            uint result104 = ctx.R2 << 1;
            ctx.N = (result104 & 0x80000000u) != 0u;
            ctx.Z = result104 == 0u;
            ctx.C = (ctx.R2 & 0x80000000u) != 0u;
            ctx.R2 = result104;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            ctx.R5 = Loads.Word(ctx.R5 + 12u);
            ctx.R1 = ctx.R13 + 88u;
            ctx.R3 = ctx.R13 + 104u;
            uint r5_120 = ctx.R5;
            ctx.R14 = 34011121u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r5_120, (r5_120 & 1u) != 0u);
            ctx.R14 = 34011121u;
            Recomp.LookupFunc(r5_120).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011120u))
            {
                return;
            }

            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011104u, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 88u);
            ctx.R0 = 2u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80u);
            ctx.R0 += 1u;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011136u, 5, true);
            // The index is stored at the top of L35 because the first entry and the L34 increment
            // both arrive with the new index in R0.
            Memory.Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = Loads.Word(ctx.R13 + 80u);
            uint r0_135 = ctx.R0;
            uint r1_110 = ctx.R1;
            uint result108 = r0_135 - r1_110;
            ctx.N = (result108 & 0x80000000u) != 0u;
            ctx.V = (int)((r0_135 ^ r1_110) & (r0_135 ^ result108)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011096u, true);
                goto L33;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34011136u, 6, true);
            // R5 = sign16(128 − (SP+40 >> 1)), the same formula as after L16.
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 128u;
            ctx.R0 -= ctx.R1;
            ctx.R0 <<= 16;
            ctx.R5 = (uint)((int)ctx.R0 >> 16);
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011136u, 5, true);
            // The counter at 35250808+12 grows by one at each line start, so later lines get
            // larger SP+32 values until the cap at SP+44.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R0 = 35250808u;
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            ctx.R1 = ctx.R0 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R0 = 35250808u;
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011168u, 3, true);
            // Halfwords 32 and 3 << 12 only move R5 on by 6. They are not passed to
            // `FUN_0205BAA8`.
            ctx.R2 = Loads.Halfword(ctx.R4);
            uint r2_105 = ctx.R2 - 32u;
            ctx.Z = r2_105 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011182u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011168u, 4, true);
                ctx.R0 = 3u;
                ctx.R0 <<= 12;
                uint result110 = ctx.R2 - ctx.R0;
                ctx.Z = result110 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011186u, true);
                    goto L39;
                }
            }

            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011168u, 2, true);
            ctx.R0 = ctx.R5 + 6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011218u, true);
            goto L41;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011168u, 7, true) + CPUTiming.FetchCycles(34011200u, 2, true);
            // `FUN_0205BAA8` gets R0 = the SP+60 object, R1 = the SP+36 word, R2 = the halfword
            // and R3 = R5. The stacked arguments are SP+32 at [SP] and 1 at [SP+4].
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            uint r0_145 = ctx.R5;
            uint r1_113 = 0u;
            uint result111 = r0_145 + r1_113;
            ctx.N = (result111 & 0x80000000u) != 0u;
            ctx.Z = result111 == 0u;
            ctx.C = result111 < r0_145;
            ctx.V = (int)((r0_145 ^ result111) & (r1_113 ^ result111)) < 0;
            ctx.R3 = result111;
            Scheduler.Cycles += CPUTiming.JumpCycles(33929896u, true);
            ctx.R14 = 34011205u;
            Recomp.PushActiveCall(34011204);
            Funcs.FUN_0205BAA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011204u))
            {
                return;
            }

            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011200u, 7, true);
            // R5 grows by sign16(result + signed byte at SP+60 object +28), and R5 is
            // sign-extended again at L41. With R5 = 100, result 8 and byte 1, R5 becomes 109.
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            ctx.R1 = 28u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = ctx.R5 + ctx.R0;
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011200u, 2, true);
            ctx.R0 <<= 16;
            ctx.R5 = (uint)((int)ctx.R0 >> 16);
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011200u, 1, true);
            // L42 moves the cursor past the halfword just handled.
            ctx.R4 += 2u;
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011200u, 2, true);
            // L43 adds the SP+48 amount to the budget after every handled halfword, including a
            // number sequence.
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            ctx.R6 += ctx.R0;
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011200u, 2, true);
            // While R6 ≤ 0, signed, the next halfword is handled. Once R6 > 0, control goes to
            // L45. With SP+48 = 2048: 0 → −4096, then three halfwords bring it to 2048. Later
            // passes go 2048 → −2048, so two halfwords per `FUN_020249A8` call.
            uint r6_200 = ctx.R6;
            uint r0_151 = 0u;
            uint result121 = r6_200 - r0_151;
            ctx.N = (result121 & 0x80000000u) != 0u;
            ctx.Z = result121 == 0u;
            ctx.C = r6_200 >= r0_151;
            ctx.V = (int)((r6_200 ^ r0_151) & (r6_200 ^ result121)) < 0;
            if (!(!ctx.Z && (ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 3, true);
                // A zero halfword with budget left still goes to L45, so `FUN_020249A8` runs once
                // before L46 ends the pass.
                ctx.R1 = Loads.Halfword(ctx.R4);
                uint r1_115 = ctx.R1;
                uint r0_153 = 0u;
                uint result123 = r1_115 - r0_153;
                ctx.N = (result123 & 0x80000000u) != 0u;
                ctx.Z = result123 == 0u;
                ctx.C = r1_115 >= r0_153;
                ctx.V = (int)((r1_115 ^ r0_153) & (r1_115 ^ result123)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011240u, true);
                    goto L45;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34010952u, true);
                goto L23;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011240u, true);
            }

            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 2, true);
            // L45 calls `FUN_020249A8` between batches of handled halfwords.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34011245u;
            Recomp.PushActiveCall(34011244);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011244u))
            {
                return;
            }

            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 3, true);
            // A zero halfword ends the pass at L47. Any other halfword starts a new batch at L22.
            ctx.R0 = Loads.Halfword(ctx.R4);
            uint r0_152 = ctx.R0;
            uint result127 = 0u;
            uint result128 = r0_152 - result127;
            ctx.N = (result128 & 0x80000000u) != 0u;
            ctx.Z = result128 == 0u;
            ctx.C = r0_152 >= result127;
            ctx.V = (int)((r0_152 ^ result127) & (r0_152 ^ result128)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011252u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34010946u, true);
                goto L22;
            }

            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 2, true);
            // After the pass, `FUN_0205BBF4` runs and then `FUN_020249A8` once more, before the
            // next fill.
            Scheduler.Cycles += CPUTiming.JumpCycles(33930228u, true);
            ctx.R14 = 34011257u;
            Recomp.PushActiveCall(34011256);
            Funcs.FUN_0205BBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011256u))
            {
                return;
            }

            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34011261u;
            Recomp.PushActiveCall(34011260);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011260u))
            {
                return;
            }

            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011232u, 2, true) + CPUTiming.FetchCycles(34011264u, 3, true);
            // Refills with the same arguments as the first fill. The result in R4 decides at L52
            // whether another pass runs.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R13 + 68u);
            uint result135 = 61u;
            ctx.N = (result135 & 0x80000000u) != 0u;
            ctx.Z = result135 == 0u;
            ctx.R2 = result135;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364u, true);
            ctx.R14 = 34011271u;
            Recomp.PushActiveCall(34011270);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011270u))
            {
                return;
            }

            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011264u, 2, true);
            uint r0_155 = ctx.R0;
            uint r1_122 = 0u;
            uint result136 = r0_155 + r1_122;
            ctx.Z = result136 == 0u;
            ctx.C = result136 < r0_155;
            ctx.V = (int)((r0_155 ^ result136) & (r1_122 ^ result136)) < 0;
            ctx.R4 = result136;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011294u, true);
                goto L52;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34011264u, 8, true);
            // On a nonzero fill, SP+56 is set so the first halfword starts a line, and R6 = 0. The
            // SP+60 object gets the same virtual call as at L3.
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            ctx.R1 = 0u;
            ctx.R2 = Loads.Word(ctx.R0);
            uint result138 = 0u;
            ctx.N = (result138 & 0x80000000u) != 0u;
            ctx.Z = result138 == 0u;
            ctx.R6 = result138;
            ctx.R2 = Loads.Word(ctx.R2 + 12u);
            uint r2_128 = ctx.R2;
            ctx.R14 = 34011291u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_128, (r2_128 & 1u) != 0u);
            ctx.R14 = 34011291u;
            Recomp.LookupFunc(r2_128).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011290u))
            {
                return;
            }

            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011264u, 2, true);
            // The counter at 35250808+12 is reset to R6, which is 0 here and is kept across the
            // virtual call above.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011340u);
            ctx.R0 = 35250808u;
            Memory.Write32(ctx.R0 + 12u, ctx.R6);
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011264u, 1, true) + CPUTiming.FetchCycles(34011296u, 1, true);
            // Loops to L6 while the fill result is nonzero. Zero falls through to cleanup.
            uint r0_156 = ctx.R4;
            uint r4_154 = 0u;
            uint result140 = r0_156 - r4_154;
            ctx.Z = result140 == 0u;
            ctx.C = r0_156 >= r4_154;
            ctx.V = (int)((r0_156 ^ r4_154) & (r0_156 ^ result140)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011300u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011296u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34010738u, true);
                goto L6;
            }

            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011296u, 3, true);
            // The extra virtual call at L54 runs when either the saved R2 or the saved R3 is
            // nonzero. It is skipped only when both are zero.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint r0_157 = ctx.R0;
            uint result144 = 0u;
            uint result145 = r0_157 - result144;
            ctx.Z = result145 == 0u;
            ctx.C = r0_157 >= result144;
            ctx.V = (int)((r0_157 ^ result144) & (r0_157 ^ result145)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011312u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011296u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                uint r0_158 = ctx.R0;
                uint result147 = 0u;
                uint result148 = r0_158 - result147;
                ctx.N = (result148 & 0x80000000u) != 0u;
                ctx.Z = result148 == 0u;
                ctx.C = r0_158 >= result147;
                ctx.V = (int)((r0_158 ^ result147) & (r0_158 ^ result148)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011326u, true);
                    goto L55;
                }
            }

            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011296u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34011344u);
            // Virtual call on the object at +20 of the pointer stored at 34741492+44, with R1 = 0.
            ctx.R0 = 34741492u;
            uint result149 = 0u;
            ctx.N = (result149 & 0x80000000u) != 0u;
            ctx.Z = result149 == 0u;
            ctx.R1 = result149;
            ctx.R0 = Loads.Word(ctx.R0 + 44u);
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12u);
            uint r2_146 = ctx.R2;
            ctx.R14 = 34011327u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_146, (r2_146 & 1u) != 0u);
            ctx.R14 = 34011327u;
            Recomp.LookupFunc(r2_146).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011326u))
            {
                return;
            }

            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011296u, 1, true) + CPUTiming.FetchCycles(34011328u, 2, true);
            // `FUN_02026CE8` gets the SP+68 pointer from `FUN_02026998` on every path that reaches
            // the end, including when the first fill returns zero.
            ctx.R0 = Loads.Word(ctx.R13 + 68u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34011333u;
            Recomp.PushActiveCall(34011332);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011332u))
            {
                return;
            }

            L56:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34011328u, 3, true);
            // Releases the 616-byte frame, then pops R3–R7 and the return address from the 24-byte
            // save area.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 108u;
            uint r13_148 = ctx.R13;
            uint r13_149 = r13_148;
            ctx.R3 = Memory.Read32(r13_149);
            ctx.R4 = Memory.Read32(r13_149 + 4u);
            ctx.R5 = Memory.Read32(r13_149 + 8u);
            ctx.R6 = Memory.Read32(r13_149 + 12u);
            ctx.R7 = Memory.Read32(r13_149 + 16u);
            uint r14_2 = Memory.Read32(r13_149 + 20u);
            // The pop's cycle cost is reduced by what `SequentialSaving` reports for six
            // sequential reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_149, 6, false);
            ctx.R13 = r13_148 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0u);
            // A popped return address equal to the entry LR, with the Thumb bit cleared, is a
            // normal return. Any other value is handled as a computed jump.
            if (((r14_2 & 0xFFFFFFFEu) != target ? 1 : 0) != 0)
            {
                uint r14_3;
                uint num11 = r14_2 & 0xFFFFFFFEu;
                // A binary search over the label addresses. A match restarts execution at that
                // label inside this routine.
                if (num11 <= 34011010u)
                {
                    if (num11 <= 34010884u)
                    {
                        if (num11 <= 34010810u)
                        {
                            if (num11 <= 34010724u)
                            {
                                switch (num11)
                                {
                                    case 34010646u: goto L1;
                                    case 34010724u: goto L4;
                                    default:
                                        goto L57;
                                }
                            }

                            switch (num11)
                            {
                                case 34010738u: goto L6;
                                case 34010782u: goto L10;
                                case 34010810u: goto L12;
                                default:
                                    goto L57;
                            }
                        }

                        if (num11 <= 34010826u)
                        {
                            switch (num11)
                            {
                                case 34010816u: goto L13;
                                case 34010826u: goto L14;
                                default:
                                    goto L57;
                            }
                        }

                        switch (num11)
                        {
                            case 34010852u: goto L15;
                            case 34010866u: goto L16;
                            case 34010884u: goto L17;
                            default:
                                goto L57;
                        }
                    }

                    if (num11 <= 34010946u)
                    {
                        if (num11 <= 34010908u)
                        {
                            switch (num11)
                            {
                                case 34010898u: goto L18;
                                case 34010908u: goto L19;
                                default:
                                    goto L57;
                            }
                        }

                        switch (num11)
                        {
                            case 34010910u: goto L20;
                            case 34010936u: goto L21;
                            case 34010946u: goto L22;
                            default:
                                goto L57;
                        }
                    }

                    if (num11 <= 34010982u)
                    {
                        switch (num11)
                        {
                            case 34010952u: goto L23;
                            case 34010974u: goto L24;
                            case 34010982u: goto L25;
                            default:
                                goto L57;
                        }
                    }

                    switch (num11)
                    {
                        case 34010994u: goto L26;
                        case 34011000u: goto L27;
                        case 34011010u: goto L28;
                        default:
                            goto L57;
                    }
                }

                if (num11 <= 34011218u)
                {
                    if (num11 <= 34011120u)
                    {
                        if (num11 <= 34011082u)
                        {
                            switch (num11)
                            {
                                case 34011036u: goto L29;
                                case 34011082u: goto L31;
                                default:
                                    goto L57;
                            }
                        }

                        switch (num11)
                        {
                            case 34011088u: goto L32;
                            case 34011096u: goto L33;
                            case 34011120u: goto L34;
                            default:
                                goto L57;
                        }
                    }

                    if (num11 <= 34011168u)
                    {
                        switch (num11)
                        {
                            case 34011136u: goto L35;
                            case 34011158u: goto L36;
                            case 34011168u: goto L37;
                            default:
                                goto L57;
                        }
                    }

                    switch (num11)
                    {
                        case 34011182u: goto L38;
                        case 34011186u: goto L39;
                        case 34011218u: goto L41;
                        default:
                            goto L57;
                    }
                }

                if (num11 <= 34011244u)
                {
                    if (num11 <= 34011224u)
                    {
                        switch (num11)
                        {
                            case 34011222u: goto L42;
                            case 34011224u: goto L43;
                            default:
                                goto L57;
                        }
                    }

                    switch (num11)
                    {
                        case 34011228u: goto L44;
                        case 34011240u: goto L45;
                        case 34011244u: goto L46;
                        default:
                            goto L57;
                    }
                }

                if (num11 <= 34011294u)
                {
                    switch (num11)
                    {
                        case 34011252u: goto L47;
                        case 34011290u: goto L51;
                        case 34011294u: goto L52;
                        default:
                            goto L57;
                    }
                }

                switch (num11)
                {
                    case 34011300u: goto L53;
                    case 34011312u: goto L54;
                    case 34011326u: goto L55;
                    default:
                        goto L57;
                }
                // An address inside this routine's range (34010610 up to 34011347) that matches no
                // label throws `JumpError`. An address outside it is run through `IndirectJump`,
                // then `TailJump` continues with the saved R14 toward the entry return address.
                L57:
                if (((r14_2 & 0xFFFFFFFEu) - 34010610u < 738u))
                    throw Recomp.JumpError("FUN_0206F5F0", 34011336u, r14_2);
                r14_3 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_2);
                Recomp.TailJump(ctx, r14_3, target);
            }

            // Sets the CPSR T bit (bit 5) from the low bit of the return address and keeps every
            // other bit as it was.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_2 & 1) << 5), 255);
        }

    }
}
