/*
 * Maps a pair of signed 32-bit values in r0 and r1 to a 16-bit result in r0, running the ARM code
 * at 0x02001560 one instruction at a time on a shared RecompContext. The sign of each input and
 * which magnitude is larger pick one of eight cases. Zero inputs and equal magnitudes return a
 * fixed multiple of 0x2000. Every other case leaves the smaller magnitude in r2, the larger in r1,
 * a base in r4 and an add-or-subtract flag in r0. A common tail passes r2 and r1 to FUN_01FF8F20,
 * uses its result to index a signed halfword table at 0x020E1BF8, and adds the entry to r4 or
 * subtracts it, keeping the low 16 bits. Along the way the code charges cycles on the Scheduler,
 * lets Recomp handle due events and resumes after an unwind, and returns through the r14 value
 * popped from the stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads its inputs from ctx.R0 and ctx.R1 and leaves the result in ctx.R0. r1 and r2 are
        /// overwritten along the way. r4 and r14 are pushed on entry, and each exit through a pop
        /// reloads r4 from the stack. On a normal return the flags are those set by the last
        /// flag-setting shift or move before the pop. Control runs through goto labels named after
        /// the ARM addresses they stand for. A label can be reached from several branches and also
        /// from the resume and return dispatch, so a change at one label affects every path into
        /// it.
        /// </summary>
        public static void FUN_02001560(RecompContext ctx)
        {
            // Records entry at the function's address with Recomp before any guest state is
            // touched, and this also happens on a resumed entry.
            Recomp.NoteEntry(0x02001560u);
            // Holds the caller's return address with bit 0 cleared, captured before r14 can
            // change. Each exit compares the popped return address against this value to tell a
            // plain return from a jump elsewhere. A return address ending in 1 therefore matches
            // the same address ending in 0.
            uint lr_tbit = (ctx.R14 & 0xFFFFFFFEu);
            // When Recomp holds a pending resume, the method jumps straight to the label whose
            // address it takes. This skips the entry push and the opening compares, so the context
            // and the guest stack must already hold what that label expects. If no address in the
            // list matches, execution falls through to the normal entry below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02001572u)) goto loc_02001572;
                if (Recomp.TakePendingResume(0x02001576u)) goto loc_02001576;
                if (Recomp.TakePendingResume(0x02001580u)) goto loc_02001580;
                if (Recomp.TakePendingResume(0x02001582u)) goto loc_02001582;
                if (Recomp.TakePendingResume(0x02001586u)) goto loc_02001586;
                if (Recomp.TakePendingResume(0x0200158Cu)) goto loc_0200158C;
                if (Recomp.TakePendingResume(0x0200159Eu)) goto loc_0200159E;
                if (Recomp.TakePendingResume(0x020015A8u)) goto loc_020015A8;
                if (Recomp.TakePendingResume(0x020015AEu)) goto loc_020015AE;
                if (Recomp.TakePendingResume(0x020015B4u)) goto loc_020015B4;
                if (Recomp.TakePendingResume(0x020015C8u)) goto loc_020015C8;
                if (Recomp.TakePendingResume(0x020015D4u)) goto loc_020015D4;
                if (Recomp.TakePendingResume(0x020015DAu)) goto loc_020015DA;
                if (Recomp.TakePendingResume(0x020015E8u)) goto loc_020015E8;
                if (Recomp.TakePendingResume(0x020015F2u)) goto loc_020015F2;
                if (Recomp.TakePendingResume(0x020015F8u)) goto loc_020015F8;
                if (Recomp.TakePendingResume(0x020015FEu)) goto loc_020015FE;
                if (Recomp.TakePendingResume(0x02001606u)) goto loc_02001606;
                if (Recomp.TakePendingResume(0x0200160Cu)) goto loc_0200160C;
                if (Recomp.TakePendingResume(0x02001614u)) goto loc_02001614;
                // 0x0200161E and 0x02001634 are the points right after the two calls to
                // FUN_01FF8F20. A resume at either goes straight on to the table lookup, using
                // whatever r0 the context holds at that moment.
                if (Recomp.TakePendingResume(0x0200161Eu)) goto loc_0200161E;
                if (Recomp.TakePendingResume(0x0200162Eu)) goto loc_0200162E;
                if (Recomp.TakePendingResume(0x02001634u)) goto loc_02001634;
            }
            // Charges the fetch cost of the first three instructions and notes the block before
            // the event check. This way, any event that comes due is handled with the cycle count
            // already including this block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 3, true);
            Recomp.NoteBlock(ctx, 0x02001560u);
            // Once the cycle counter reaches the next scheduled event, Recomp runs pending events
            // with this block's address, before any guest register or memory is changed here.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02001560u);
            }
            // stmdb sp!, {r4, r14}
            {
                // Push of r4 and r14: r4 goes to sp-8 and r14 to sp-4, the layout that every pop
                // below reads back at addr+0 and addr+4. sp is lowered only after both writes.
                uint addr = unchecked(ctx.R13 - 8u);
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                // The push is charged as a two-word sequential store, and the amount CPUTiming
                // returns is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = (ctx.R13 - 8u);
            }
            // cmp r0, #0
            {
                // Signed test of r0 against zero. With rhs 0, res equals lhs, so V always comes
                // out false and the ble below reduces to Z or N, that is r0 <= 0. C is not written
                // here; the branches that read these flags use only N, Z and V.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x020015B4
            if (ctx.Z || ctx.N != ctx.V)
            {
                // r0 <= 0 goes to loc_020015B4, which keeps these same flags to separate r0 == 0
                // from r0 < 0. A taken branch charges JumpCycles for its target in place of the
                // fetch cost of the instructions it skips.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015B4u, true);
                goto loc_020015B4;
            }
            // Reached only with r0 > 0. The fall-through charges fetches for the next two
            // instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 2, true);
            // cmp r1, #0
            {
                // Signed test of r1 against zero. As above, V is false. loc_0200158C reads these
                // flags again to separate r1 == 0 from r1 < 0.
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x0200158C
            if (ctx.Z || ctx.N != ctx.V)
            {
                // r0 > 0 with r1 <= 0 goes to loc_0200158C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200158Cu, true);
                goto loc_0200158C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 2, true);
            // cmp r1, r0
            {
                // Both inputs are positive here, and r1 is compared with r0 as signed values. For
                // example, r0 = 5 and r1 = 9 give res = 4 with N and Z false, so the ble below is
                // not taken and execution falls into the r1 > r0 case.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x02001576
            if (ctx.Z || ctx.N != ctx.V)
            {
                // r1 <= r0 goes to loc_02001576, which separates equality from r1 < r0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001576u, true);
                goto loc_02001576;
            }
            // Case r1 > r0 > 0: r2 takes the smaller value r0, r1 already holds the larger, and r4
            // = 0 is the base. Every case that reaches loc_0200160C has the smaller magnitude in
            // r2 and the larger in r1 by that point.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 2, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // mov r4, #0
            ctx.R4 = 0u;
        // Join point for the add form. r0 = 1 is not a result but a flag, read at loc_02001614,
        // that chooses the path adding the table entry to r4. Besides the fall-through above,
        // branches from the blocks at loc_0200158C, loc_020015B4 and loc_020015DA arrive here with
        // r2, r1 and r4 already set.
        loc_02001572:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 2, true);
            // Labels that start a block note that block and check for due events the same way the
            // entry does. Events can therefore be serviced at each join point, not only at entry.
            Recomp.NoteBlock(ctx, 0x02001572u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02001572u);
            }
            // mov r0, #1
            ctx.R0 = 1u;
            // b 0x0200160C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200160Cu, true);
            goto loc_0200160C;
        // Reached with r0 > 0, r1 > 0 and r1 <= r0.
        loc_02001576:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 2, true);
            // cmp r1, r0
            {
                // Z is left unchanged because the bge below reads only N and V.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bge 0x02001586
            if (ctx.N == ctx.V)
            {
                // r1 >= r0 together with r1 <= r0 means r1 == r0. This tie returns the fixed value
                // 0x2000 from loc_02001586 without calling FUN_01FF8F20.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001586u, true);
                goto loc_02001586;
            }
            // Case 0 < r1 < r0: the values are swapped so that r2 holds the smaller r1 and r1 the
            // larger r0. r4 = 1 becomes the base 0x4000 once loc_02001580 shifts it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001560u, 3, true);
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // mov r4, #1
            ctx.R4 = 1u;
        // Turns the small base number in r4 into a multiple of 0x4000: 1 << 14 = 0x4000 and 2 <<
        // 14 = 0x8000. Reached by fall-through from loc_02001576 and by branch from loc_0200159E.
        loc_02001580:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 1, true);
            Recomp.NoteBlock(ctx, 0x02001580u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02001580u);
            }
            // lsl r4, r4, #14
            ctx.R4 = unchecked(ctx.R4 << 14);
        // Join point for the subtract form. r0 = 0 is the flag that sends loc_02001614 on to
        // loc_0200162E, where the table entry is subtracted from r4. loc_020015C8 and loc_020015E8
        // branch here directly, because the bases they set in r4 are already final.
        loc_02001582:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 2, true);
            Recomp.NoteBlock(ctx, 0x02001582u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02001582u);
            }
            // mov r0, #0
            ctx.R0 = 0u;
            // b 0x0200160C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200160Cu, true);
            goto loc_0200160C;
        // Returns 0x2000 for r0 == r1 > 0, formed as 2 << 12.
        loc_02001586:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001580u, 3, true);
            // mov r0, #2
            ctx.R0 = 2u;
            // lsls r0, r0, #12
            unchecked
            {
                // A left shift by 12 pushes bit 20 out last, so C takes bit 20 of the value before
                // the shift. For 2 that bit is clear, and N and Z come from 0x2000, so both end
                // false.
                uint value = ctx.R0 << 12;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00100000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                // The pop mirrors the entry push. r4 is restored from addr+0, and the return
                // address at addr+4 goes into target rather than into r14. sp then rises by 8.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                // In the usual case target equals the caller's return address, which skips the
                // dispatch and goes straight to the Thumb state update and return. Bit 0 is masked
                // on both sides so the state bit does not affect the compare.
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    // A popped address that lands on one of this function's labels continues at
                    // that label in this same C# frame instead of returning.
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    // Any other address inside the function's range, 0x02001562 to 0x0200164F, is
                    // not a label. It throws the exception that Recomp.JumpError builds, naming
                    // this function, the address of the bx (0x0200158A here) and the target.
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x0200158Au, target);
                    // A target outside the function goes through Recomp.IndirectJump. TailJump
                    // then receives the r14 value read before that jump, together with this
                    // frame's original return address. Control still falls through to the CPSR
                    // update and return below.
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of
                // the popped return address before control goes back to the caller.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Reached with r0 > 0 and r1 <= 0. No new compare is made, so the bge reads the N and V
        // left by cmp r1, #0, and r1 >= 0 here can only mean r1 == 0.
        loc_0200158C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 1, true);
            // bge 0x020015AE
            if (ctx.N == ctx.V)
            {
                // r0 > 0 with r1 == 0 returns the fixed value 0x4000 from loc_020015AE.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015AEu, true);
                goto loc_020015AE;
            }
            // Here r1 < 0, and its magnitude is formed as 0 - r1, so -7 becomes 7. For r1 =
            // int.MinValue the subtraction gives 0x80000000 again, which the signed compare below
            // still reads as negative.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 3, true);
            // rsb r1, r1, #0
            ctx.R1 = unchecked(0u - ctx.R1);
            // cmp r1, r0
            {
                // Z is not written, since the bge after it reads only N and V.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bge 0x0200159E
            if (ctx.N == ctx.V)
            {
                // |r1| >= r0 goes to loc_0200159E to separate the tie from |r1| > r0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200159Eu, true);
                goto loc_0200159E;
            }
            // Case |r1| < r0 with r1 negative: r2 gets the smaller |r1| and r1 the larger r0. r4
            // becomes 1 << 14 = 0x4000 right here, so the branch goes to loc_02001572 (add form)
            // and never passes through loc_02001580. The result is 0x4000 plus the table entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 5, true);
            // mov r4, #1
            ctx.R4 = 1u;
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // lsl r4, r4, #14
            ctx.R4 = unchecked(ctx.R4 << 14);
            // b 0x02001572
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001572u, true);
            goto loc_02001572;
        // Reached with r0 > 0 and |r1| >= r0, r1 already holding its magnitude.
        loc_0200159E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001580u, 1, true) + CPUTiming.FetchCycles(0x020015A0u, 1, true);
            // cmp r1, r0
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x020015A8
            if (ctx.Z || ctx.N != ctx.V)
            {
                // |r1| == r0 is a tie and returns 0x6000 from loc_020015A8.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015A8u, true);
                goto loc_020015A8;
            }
            // Case |r1| > r0: r2 takes the smaller r0 and r1 keeps |r1|. r4 = 2 becomes 0x8000 at
            // loc_02001580 before the subtract form, so the result is 0x8000 minus the table
            // entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015A0u, 3, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // mov r4, #2
            ctx.R4 = 2u;
            // b 0x02001580
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001580u, true);
            goto loc_02001580;
        // Returns 6 << 12 = 0x6000 for the tie r0 == -r1 with r0 > 0. Bit 20 of 6 is clear, so C
        // ends false.
        loc_020015A8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020015A0u, 3, true);
            // mov r0, #6
            ctx.R0 = 6u;
            // lsls r0, r0, #12
            unchecked
            {
                uint value = ctx.R0 << 12;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00100000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                // Same pop, return check and dispatch as the exit after loc_02001586. The exits
                // differ only in the bx address handed to JumpError.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x020015ACu, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Returns 1 << 14 = 0x4000 for r0 > 0 with r1 == 0.
        loc_020015AE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020015A0u, 3, true);
            // mov r0, #1
            ctx.R0 = 1u;
            // lsls r0, r0, #14
            unchecked
            {
                uint value = ctx.R0 << 14;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                // A shift by 14 pushes bit 18 out last, which is why C is tested with the
                // 0x00040000 mask.
                ctx.C = ((ctx.R0 & 0x00040000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x020015B2u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Reached only when r0 <= 0, with N and V still from cmp r0, #0 at the top. bge here
        // therefore means r0 >= 0, which together with r0 <= 0 is r0 == 0, handled at
        // loc_020015FE.
        loc_020015B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015A0u, 1, true);
            // bge 0x020015FE
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015FEu, true);
                goto loc_020015FE;
            }
            // From here r0 < 0, and r0 is replaced by its magnitude (-12 becomes 12) before the
            // sign of r1 is tested.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015A0u, 3, true);
            // rsb r0, r0, #0
            ctx.R0 = unchecked(0u - ctx.R0);
            // cmp r1, #0
            {
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bge 0x020015DA
            if (ctx.N == ctx.V)
            {
                // r0 < 0 with r1 >= 0 goes to loc_020015DA, which reuses these flags to single out
                // r1 == 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015DAu, true);
                goto loc_020015DA;
            }
            // Both inputs are negative, so r1 is also replaced by its magnitude and the two
            // magnitudes are compared.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015A0u, 2, true) + CPUTiming.FetchCycles(0x020015C0u, 1, true);
            // rsb r1, r1, #0
            ctx.R1 = unchecked(0u - ctx.R1);
            // cmp r1, r0
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x020015C8
            if (ctx.Z || ctx.N != ctx.V)
            {
                // |r1| <= |r0| goes to loc_020015C8.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015C8u, true);
                goto loc_020015C8;
            }
            // Case |r1| > |r0| with both inputs negative: r2 gets |r0| and r1 already holds the
            // larger |r1|. r4 comes from the literal word at 0x02001644, which is charged as a
            // word read even though its value is written here as a constant.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015C0u, 3, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // ldr r4, =0xffff8000
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001644u);
            // 4294934528 is 0xFFFF8000, the base for the add form. The final 16-bit masking turns
            // the sum into 0x8000 plus the entry; for example, 0xFFFF8000 + 0x100 = 0xFFFF8100,
            // kept as 0x8100.
            ctx.R4 = 4294934528u;
            // b 0x02001572
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001572u, true);
            goto loc_02001572;
        // Both inputs are negative and |r1| <= |r0|. The bge below reads only N and V, so Z is not
        // rewritten.
        loc_020015C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015C0u, 2, true);
            // cmp r1, r0
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bge 0x020015D4
            if (ctx.N == ctx.V)
            {
                // |r1| == |r0| with both inputs negative is a tie that returns 0xA000.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015D4u, true);
                goto loc_020015D4;
            }
            // Case |r1| < |r0| with both inputs negative: the magnitudes are swapped so that r2
            // holds the smaller and r1 the larger. r4 is set to 0xFFFFC000, then loc_02001582
            // selects the subtract form, giving 0xC000 minus the entry after masking.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015C0u, 4, true);
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // ldr r4, =0xffffc000
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001648u);
            // 4294950912 is 0xFFFFC000. It is already final, so the branch goes to loc_02001582
            // and skips the shift at loc_02001580.
            ctx.R4 = 4294950912u;
            // b 0x02001582
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001582u, true);
            goto loc_02001582;
        // Returns 10 << 12 = 0xA000. Bit 20 of 10 is clear, so C ends false.
        loc_020015D4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020015C0u, 3, true);
            // mov r0, #10
            ctx.R0 = 10u;
            // lsls r0, r0, #12
            unchecked
            {
                uint value = ctx.R0 << 12;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00100000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x020015D8u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Reached with r0 < 0 (already replaced by its magnitude) and r1 >= 0. The flags are still
        // from cmp r1, #0, so ble here means r1 == 0.
        loc_020015DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015C0u, 1, true);
            // ble 0x020015F8
            if (ctx.Z || ctx.N != ctx.V)
            {
                // r0 < 0 with r1 == 0 returns 0xC000 from loc_020015F8.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015F8u, true);
                goto loc_020015F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015C0u, 2, true);
            // cmp r1, r0
            {
                // r1 > 0 here and is compared with |r0|. Z is not written, since only the bge
                // reads this result.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bge 0x020015E8
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015E8u, true);
                goto loc_020015E8;
            }
            // Case 0 < r1 < |r0|: r2 gets r1, r1 gets |r0| and r4 = 0xFFFFC000. The add form then
            // gives 0xC000 plus the entry after masking.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015E0u, 4, true);
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // ldr r4, =0xffffc000
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001648u);
            ctx.R4 = 4294950912u;
            // b 0x02001572
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001572u, true);
            goto loc_02001572;
        // r1 >= |r0| with r0 < 0. This compare sets Z because the ble below needs it.
        loc_020015E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015E0u, 2, true);
            // cmp r1, r0
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // ble 0x020015F2
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020015F2u, true);
                goto loc_020015F2;
            }
            // Case r1 > |r0|: r2 takes |r0|, r1 keeps its value and r4 = 0. The subtract form then
            // yields 0 minus the entry, kept to 16 bits; for example, an entry of 0x100 gives
            // 0xFF00.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015E0u, 3, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // mov r4, #0
            ctx.R4 = 0u;
            // b 0x02001582
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001582u, true);
            goto loc_02001582;
        // Returns 14 << 12 = 0xE000 for the tie r1 == -r0 with r0 < 0.
        loc_020015F2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020015E0u, 3, true);
            // mov r0, #14
            ctx.R0 = 14u;
            // lsls r0, r0, #12
            unchecked
            {
                uint value = ctx.R0 << 12;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00100000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x020015F6u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Returns 3 << 14 = 0xC000 for r0 < 0 with r1 == 0. Bit 18 of 3 is clear, so C ends false.
        loc_020015F8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020015E0u, 3, true);
            // mov r0, #3
            ctx.R0 = 3u;
            // lsls r0, r0, #14
            unchecked
            {
                uint value = ctx.R0 << 14;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00040000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x020015FCu, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Handles r0 == 0, which never reaches FUN_01FF8F20. r1 < 0 returns 0x8000, and r1 >= 0,
        // including r1 == 0, returns 0.
        loc_020015FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020015E0u, 1, true) + CPUTiming.FetchCycles(0x02001600u, 1, true);
            // cmp r1, #0
            {
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint res = unchecked(lhs - rhs);
                ctx.N = ((int)res < 0);
                // C comes from an unsigned lhs >= 0 test, so it is always true here. N and V
                // decide the blt.
                ctx.C = (lhs >= rhs);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // blt 0x02001606
            if (ctx.N != ctx.V)
            {
                // r1 < 0 goes to loc_02001606.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001606u, true);
                goto loc_02001606;
            }
            // r1 >= 0: movs sets N and Z from zero, so the function returns 0 with Z true and N
            // false.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001600u, 2, true);
            // movs r0, #0
            {
                uint value = 0u;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x02001604u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Returns 2 << 14 = 0x8000 for r0 == 0 with r1 < 0.
        loc_02001606:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001600u, 3, true);
            // mov r0, #2
            ctx.R0 = 2u;
            // lsls r0, r0, #14
            unchecked
            {
                uint value = ctx.R0 << 14;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00040000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x0200160Au, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Common guard reached from both join points. If r1 is zero the function returns 0 without
        // the call, so FUN_01FF8F20 is entered from here only with a nonzero r1. The cases above
        // always arrive with a positive larger magnitude in r1, so the zero test matters when this
        // label is entered another way, such as through a resume.
        loc_0200160C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001600u, 2, true);
            // cmp r1, #0
            {
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint res = unchecked(lhs - rhs);
                // N is not written, because the bne reads only Z.
                ctx.Z = (res == 0);
                ctx.C = (lhs >= rhs);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // bne 0x02001614
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001614u, true);
                goto loc_02001614;
            }
            // r1 == 0 returns 0, with Z set by movs.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001600u, 2, true);
            // movs r0, #0
            {
                uint value = 0u;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x02001612u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Reads the flag left in r0 at loc_02001572 (1) or loc_02001582 (0). Zero goes to the
        // subtract form at loc_0200162E; any other value stays on the add form.
        loc_02001614:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001600u, 2, true);
            // cmp r0, #0
            ctx.Z = (ctx.R0 == 0);
            // beq 0x0200162E
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200162Eu, true);
                goto loc_0200162E;
            }
            // adds r0, r2, #0 moves the smaller magnitude into r0 as the first argument, with the
            // larger already in r1. The flags it sets are not read by this function afterwards.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001600u, 3, true);
            // adds r0, r2, #0
            {
                uint lhs = ctx.R2;
                uint rhs = 0u;
                uint res = unchecked(lhs + rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.C = (res < lhs);
                ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                ctx.R0 = res;
            }
            // bl FUN_01ff8f20
            Scheduler.Cycles += 2;
            // 33560095 is 0x0200161F, the address after the bl with bit 0 set, so the callee sees
            // the r14 value the bl would have left.
            ctx.R14 = 33560095u; // return to 0x0200161F
            // The call site 0x0200161E stays on Recomp's active-call list for the duration of the
            // call and is popped right after it returns, before the unwind check.
            Recomp.PushActiveCall(0x0200161Eu);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and Recomp does not resume it at 0x0200161E, this
            // method returns at once without running its pop. Otherwise execution goes on to
            // loc_0200161E.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200161Eu)) return;
        // Add-form tail. The call result in r0 is shifted right by 5 as a signed value and then
        // doubled into a byte offset for a halfword table; for example, result 0x1000 gives index
        // 0x80 and offset 0x100.
        loc_0200161E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001600u, 1, true) + CPUTiming.FetchCycles(0x02001620u, 7, true);
            // asr r0, r0, #5
            ctx.R0 = (uint)((int)ctx.R0 >> 5);
            // lsl r1, r0, #1
            ctx.R1 = unchecked(ctx.R0 << 1);
            // ldr r0, =0x020e1bf8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200164Cu);
            // 34479096 is 0x020E1BF8, the table base loaded from the literal word at 0x0200164C.
            // With offset 0x100 the entry is read from 0x020E1CF8 and sign-extended to 32 bits.
            ctx.R0 = 34479096u;
            // ldrsh r0, [r0, r1]
            ctx.R0 = Loads.SignedHalfword(unchecked(ctx.R0 + ctx.R1));
            // add r0, r4, r0
            {
                // The signed entry is added to the base in r4; for example, 0x4000 + 0x0123 =
                // 0x4123, while a negative entry lowers the sum below the base.
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs + rhs);
                ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                ctx.R0 = res;
            }
            // lsl r0, r0, #16
            ctx.R0 = unchecked(ctx.R0 << 16);
            // lsrs r0, r0, #16
            unchecked
            {
                // The left shift by 16 followed by this right shift by 16 keeps only the low 16
                // bits, so 0xFFFF8100 ends as 0x8100. C takes bit 15 of the value before the
                // shift, the last bit shifted out, and N is always false because the top 16 bits
                // are now zero.
                uint value = ctx.R0 >> 16;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00008000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                // Same pop and return handling as the other exits, with 0x0200162C passed to
                // JumpError as the bx address.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x0200162Cu, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                return;
            }
        // Subtract-form tail: the same call and table lookup as the add form, but the entry is
        // subtracted from r4.
        loc_0200162E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02001620u, 3, true);
            // adds r0, r2, #0
            {
                uint lhs = ctx.R2;
                uint rhs = 0u;
                uint res = unchecked(lhs + rhs);
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.C = (res < lhs);
                ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                ctx.R0 = res;
            }
            // bl FUN_01ff8f20
            Scheduler.Cycles += 2;
            // 33560117 is 0x02001635, the return address after this bl with bit 0 set.
            ctx.R14 = 33560117u; // return to 0x02001635
            Recomp.PushActiveCall(0x02001634u);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            // Same unwind check as after the first call, with 0x02001634 as the resume point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02001634u)) return;
        // The shift and doubling mirror loc_0200161E, so both forms read the same table entry for
        // the same call result.
        loc_02001634:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02001620u, 6, true) + CPUTiming.FetchCycles(0x02001640u, 2, true);
            // asr r0, r0, #5
            ctx.R0 = (uint)((int)ctx.R0 >> 5);
            // lsl r1, r0, #1
            ctx.R1 = unchecked(ctx.R0 << 1);
            // ldr r0, =0x020e1bf8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200164Cu);
            ctx.R0 = 34479096u;
            // ldrsh r0, [r0, r1]
            ctx.R0 = Loads.SignedHalfword(unchecked(ctx.R0 + ctx.R1));
            // sub r0, r4, r0
            {
                // Base minus entry, e.g. 0x4000 - 0x0123 = 0x3EDD. With base 0 and a positive
                // entry the difference wraps below zero, and the next two shifts bring it back
                // into 16 bits.
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint res = unchecked(lhs - rhs);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                ctx.R0 = res;
            }
            // lsl r0, r0, #16
            ctx.R0 = unchecked(ctx.R0 << 16);
            // lsrs r0, r0, #16
            unchecked
            {
                // Keeps the low 16 bits, so 0 - 0x100 = 0xFFFFFF00 becomes 0xFF00, with C taken
                // from bit 15 of the value before the shift.
                uint value = ctx.R0 >> 16;
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.C = ((ctx.R0 & 0x00008000u) != 0);
                ctx.R0 = value;
            }
            // ldmia sp!, {r4, r14}
            Scheduler.Cycles += 1;
            {
                // Final exit: the pop, return check and dispatch match the others, with 0x02001642
                // named in JumpError.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0);
                uint target = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1u) != 0u));
                if ((target & 0xFFFFFFFEu) != lr_tbit)
                {
                    switch ((target & 0xFFFFFFFEu))
                    {
                        case 0x02001572u:
                            goto loc_02001572;
                        case 0x02001576u:
                            goto loc_02001576;
                        case 0x02001580u:
                            goto loc_02001580;
                        case 0x02001582u:
                            goto loc_02001582;
                        case 0x02001586u:
                            goto loc_02001586;
                        case 0x0200158Cu:
                            goto loc_0200158C;
                        case 0x0200159Eu:
                            goto loc_0200159E;
                        case 0x020015A8u:
                            goto loc_020015A8;
                        case 0x020015AEu:
                            goto loc_020015AE;
                        case 0x020015B4u:
                            goto loc_020015B4;
                        case 0x020015C8u:
                            goto loc_020015C8;
                        case 0x020015D4u:
                            goto loc_020015D4;
                        case 0x020015DAu:
                            goto loc_020015DA;
                        case 0x020015E8u:
                            goto loc_020015E8;
                        case 0x020015F2u:
                            goto loc_020015F2;
                        case 0x020015F8u:
                            goto loc_020015F8;
                        case 0x020015FEu:
                            goto loc_020015FE;
                        case 0x02001606u:
                            goto loc_02001606;
                        case 0x0200160Cu:
                            goto loc_0200160C;
                        case 0x02001614u:
                            goto loc_02001614;
                        case 0x0200162Eu:
                            goto loc_0200162E;
                    }
                    if ((target & 0xFFFFFFFEu) >= 0x02001562u && (target & 0xFFFFFFFEu) <= 0x0200164Fu)
                        throw Recomp.JumpError("FUN_02001560", 0x02001642u, target);
                    uint callerLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLr, lr_tbit);
                }
                // This CPSR update is the last statement of the method, so the closing brace
                // returns and no return statement is needed.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
            }
        }
    }
}
