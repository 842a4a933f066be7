using System;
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
            /// All input and output goes through ctx and guest memory. R0 must hold the object
            /// address on entry. The caller's R3 to R7 are restored before leaving, and so is R13,
            /// which ends 152 bytes above its lowest point. R0 to R2 and the flags come back
            /// holding whatever the last helper and the epilogue left in them.
            /// </summary>
            public static void FUN_020B7C60(RecompContext ctx)
            {
                // Records entry at the routine's own address. The same value is the base of the
                // first FetchCycles, NoteBlock and HandleEvents calls below, so the entry block is
                // accounted against this address.
                Recomp.NoteEntry(34307168);
                // lrAdjust is the caller's return address with the Thumb bit cleared, captured
                // before anything can change R14. The epilogue compares the popped return target
                // against it: a match is an ordinary return, and anything else goes through the
                // jump dispatch at the end.
                uint lrAdjust = ctx.R14 & 0xFFFFFFFEU;
                // When the runtime has a resume pending, the chain below offers each resume
                // address in turn and jumps to the label after the matching point. This skips the
                // prologue, so the registers in ctx and the frame already on the guest stack must
                // be the ones a normal run would have built. If no address is taken, execution
                // falls through to the normal prologue.
                if (Recomp.HasPendingResume)
                {
                    // The first address is the target of the clamp branch. The rest are either the
                    // addresses the following calls are registered under with PushActiveCall, or
                    // branch targets inside the loops. Each is paired with the label placed
                    // directly after that point, so adding or moving a call means adding its
                    // resume line here and its case in the epilogue switch where one exists.
                    if (Recomp.TakePendingResume(34307186)) goto L0;
                    if (Recomp.TakePendingResume(34307194)) goto L1;
                    if (Recomp.TakePendingResume(34307202)) goto L2;
                    if (Recomp.TakePendingResume(34307210)) goto L3;
                    if (Recomp.TakePendingResume(34307220)) goto L4;
                    if (Recomp.TakePendingResume(34307234)) goto L5;
                    if (Recomp.TakePendingResume(34307242)) goto L6;
                    if (Recomp.TakePendingResume(34307250)) goto L7;
                    if (Recomp.TakePendingResume(34307262)) goto L8;
                    if (Recomp.TakePendingResume(34307270)) goto L9;
                    if (Recomp.TakePendingResume(34307280)) goto L10;
                    if (Recomp.TakePendingResume(34307288)) goto L11;
                    if (Recomp.TakePendingResume(34307298)) goto L12;
                    if (Recomp.TakePendingResume(34307306)) goto L13;
                    if (Recomp.TakePendingResume(34307322)) goto L14;
                    if (Recomp.TakePendingResume(34307330)) goto L15;
                    if (Recomp.TakePendingResume(34307340)) goto L16;
                    if (Recomp.TakePendingResume(34307348)) goto L17;
                    if (Recomp.TakePendingResume(34307358)) goto L18;
                    if (Recomp.TakePendingResume(34307366)) goto L19;
                    if (Recomp.TakePendingResume(34307376)) goto L20;
                    if (Recomp.TakePendingResume(34307388)) goto L21;
                    if (Recomp.TakePendingResume(34307390)) goto L22;
                    if (Recomp.TakePendingResume(34307406)) goto L23;
                    if (Recomp.TakePendingResume(34307424)) goto L24;
                    if (Recomp.TakePendingResume(34307430)) goto L25;
                    if (Recomp.TakePendingResume(34307448)) goto L26;
                    if (Recomp.TakePendingResume(34307456)) goto L27;
                    if (Recomp.TakePendingResume(34307470)) goto L28;
                    if (Recomp.TakePendingResume(34307478)) goto L29;
                    if (Recomp.TakePendingResume(34307480)) goto L30;
                    if (Recomp.TakePendingResume(34307520)) goto L31;
                    if (Recomp.TakePendingResume(34307552)) goto L32;
                    if (Recomp.TakePendingResume(34307568)) goto L33;
                    if (Recomp.TakePendingResume(34307574)) goto L34;
                    if (Recomp.TakePendingResume(34307584)) goto L35;
                    if (Recomp.TakePendingResume(34307590)) goto L36;
                    if (Recomp.TakePendingResume(34307600)) goto L37;
                    if (Recomp.TakePendingResume(34307610)) goto L38;
                    if (Recomp.TakePendingResume(34307620)) goto L39;
                    if (Recomp.TakePendingResume(34307626)) goto L40;
                    if (Recomp.TakePendingResume(34307636)) goto L41;
                    if (Recomp.TakePendingResume(34307644)) goto L42;
                    if (Recomp.TakePendingResume(34307652)) goto L43;
                    if (Recomp.TakePendingResume(34307662)) goto L44;
                    if (Recomp.TakePendingResume(34307668)) goto L45;
                    if (Recomp.TakePendingResume(34307678)) goto L46;
                    if (Recomp.TakePendingResume(34307684)) goto L47;
                    if (Recomp.TakePendingResume(34307686)) goto L48;
                    if (Recomp.TakePendingResume(34307696)) goto L49;
                    if (Recomp.TakePendingResume(34307704)) goto L50;
                    if (Recomp.TakePendingResume(34307712)) goto L51;
                    if (Recomp.TakePendingResume(34307722)) goto L52;
                    if (Recomp.TakePendingResume(34307728)) goto L53;
                    if (Recomp.TakePendingResume(34307738)) goto L54;
                    if (Recomp.TakePendingResume(34307744)) goto L55;
                    if (Recomp.TakePendingResume(34307754)) goto L56;
                    if (Recomp.TakePendingResume(34307760)) goto L57;
                    if (Recomp.TakePendingResume(34307770)) goto L58;
                    if (Recomp.TakePendingResume(34307776)) goto L59;
                    if (Recomp.TakePendingResume(34307778)) goto L60;
                    if (Recomp.TakePendingResume(34307790)) goto L61;
                    if (Recomp.TakePendingResume(34307794)) goto L62;
                    if (Recomp.TakePendingResume(34307804)) goto L63;
                    if (Recomp.TakePendingResume(34307810)) goto L64;
                    if (Recomp.TakePendingResume(34307820)) goto L65;
                    if (Recomp.TakePendingResume(34307826)) goto L66;
                    if (Recomp.TakePendingResume(34307836)) goto L67;
                    if (Recomp.TakePendingResume(34307842)) goto L68;
                    if (Recomp.TakePendingResume(34307852)) goto L69;
                    if (Recomp.TakePendingResume(34307858)) goto L70;
                    if (Recomp.TakePendingResume(34307860)) goto L71;
                    if (Recomp.TakePendingResume(34307864)) goto L72;
                    if (Recomp.TakePendingResume(34307882)) goto L73;
                    if (Recomp.TakePendingResume(34307888)) goto L74;
                    if (Recomp.TakePendingResume(34307896)) goto L75;
                    if (Recomp.TakePendingResume(34307906)) goto L76;
                    if (Recomp.TakePendingResume(34307914)) goto L77;
                    if (Recomp.TakePendingResume(34307922)) goto L78;
                    if (Recomp.TakePendingResume(34307930)) goto L79;
                    if (Recomp.TakePendingResume(34307936)) goto L80;
                    if (Recomp.TakePendingResume(34307944)) goto L81;
                    if (Recomp.TakePendingResume(34307950)) goto L82;
                    if (Recomp.TakePendingResume(34307952)) goto L83;
                    if (Recomp.TakePendingResume(34307960)) goto L84;
                    if (Recomp.TakePendingResume(34307966)) goto L85;
                    if (Recomp.TakePendingResume(34307974)) goto L86;
                    if (Recomp.TakePendingResume(34307984)) goto L87;
                    if (Recomp.TakePendingResume(34307992)) goto L88;
                    if (Recomp.TakePendingResume(34308000)) goto L89;
                    if (Recomp.TakePendingResume(34308008)) goto L90;
                    if (Recomp.TakePendingResume(34308014)) goto L91;
                    if (Recomp.TakePendingResume(34308022)) goto L92;
                    if (Recomp.TakePendingResume(34308028)) goto L93;
                    if (Recomp.TakePendingResume(34308034)) goto L94;
                }
                // Charges fetch cycles for the first eight instructions, then polls the scheduler.
                // HandleEvents runs only once the accumulated count has reached NextEvent, so a
                // cheap pass leaves pending events for a later check.
                Scheduler.Cycles += CPUTiming.FetchCycles(34307168, 8, true);
                Recomp.NoteBlock(ctx, 34307168);
                // The comparison reads Scheduler.Cycles as it stands after the fetch charge above,
                // so events due within this first block are handled before any register is pushed.
                if (unchecked(Scheduler.Cycles) >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34307168);
                // Pushes R3 to R7 and R14 as six words, lowest register at the lowest address. The
                // epilogue reads them back at the same offsets, and the saved R14 slot becomes the
                // return target.
                ctx.R13 -= 24;
                Memory.Write32(unchecked(ctx.R13 + 0), ctx.R3);
                Memory.Write32(unchecked(ctx.R13 + 4), ctx.R4);
                Memory.Write32(unchecked(ctx.R13 + 8), ctx.R5);
                Memory.Write32(unchecked(ctx.R13 + 12), ctx.R6);
                Memory.Write32(unchecked(ctx.R13 + 16), ctx.R7);
                Memory.Write32(unchecked(ctx.R13 + 20), ctx.R14);
                // Takes back the cycle saving CPUTiming.SequentialSaving reports for six
                // consecutive word writes starting at the new stack pointer, after the writes
                // themselves have been made.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // Reserves 128 bytes of locals. Offsets used later: [SP+0] holds the inner loop
                // start and then the running maximum, [SP+4] holds the outer loop counter, and
                // [SP+8] holds a record pointer. SP+12, SP+28, SP+44, SP+96 and SP+112 are buffers
                // handed to helpers.
                ctx.R13 -= 128;
                // R5 keeps the object pointer for the whole routine. It is copied back into R0
                // before each selector call, and the code relies on it surviving every helper
                // call.
                ctx.R5 = (uint)(ctx.R0);
                // R1 is the pointer stored at object+12. The halfword block it points to supplies
                // most of the values below, read at fixed byte offsets from 0 to 24. R0 = 4 is the
                // offset for the load that follows.
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R0 = (uint)(4);
                // Loads the signed halfword at block+4 into R4 and compares it with 3, setting N,
                // Z and V the way a Thumb CMP does. C is left as it was.
                ctx.R4 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R0)); {var ctxt = ctx.R4;const uint imm = 3;uint resU = ctxt - imm; ctx.N = (int)(resU) < 0; ctx.Z = ctxt == imm; ctx.V = (int)((ctxt ^ imm) & (ctxt ^ resU)) < 0;}
                // Z set or N different from V is the signed less-or-equal test, so values up to 3,
                // negatives included, are kept. For example, 2 stays 2, -1 stays -1, and 7 takes
                // the else branch and becomes 3, so R4 is clamped to at most 3.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    // A taken branch is charged through JumpCycles at its target address. The
                    // fall-through branch below is charged one fetched instruction instead, and
                    // both paths meet at L0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307186, true);
                }
                else
                {
                    // Only reached when the halfword was above 3, so this fetch charge covers the
                    // single MOV that replaces it.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34307168, 1, true);
                    ctx.R4 = 3;
                }
// Both clamp paths and a resume at the branch target join here. R0 = object and R1 = 4 are the
// arguments of the first selector call.
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307168, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 4u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Call pattern used throughout: charge the branch, set R14 to the return address
                // with bit 0 set so the callee returns in Thumb state, register the call site, run
                // the helper, then unregister it.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
                // The value is the registered call address plus one. The epilogue of a called
                // routine masks off that low bit in the same way this routine does with lrAdjust.
                ctx.R14 = 34307195;
                Recomp.PushActiveCall(34307194);
                // FUN_020D0918 receives (object, 4). Its result is left in R0 and becomes the
                // first argument of the next call.
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress the method returns at once. The exception is when
                // TryResumeAt accepts this call's address, in which case execution carries on at
                // L1 exactly as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307194)) return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307168, 3, true) + CPUTiming.FetchCycles(34307200, 1, true);
                // Sign-extends the low 16 bits of R4 with an LSL/ASR pair, which also sets N, Z
                // and C. For example, -1 stays -1 and 3 stays 3. The clamped value is only used
                // here, because R4 is overwritten with 0 at L4.
                ctx.R1 = ctx.R4 << 16;
                { uint extended = (uint)((int)ctx.R1 >> 16); ctx.N = (int)extended < 0; ctx.Z = extended == 0u; ctx.C = (ctx.R1 & 0x8000u) != 0u; ctx.R1 = extended; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
                ctx.R14 = 34307203;
                Recomp.PushActiveCall(34307202);
                // FUN_020CFDA4 gets the FUN_020D0918 result in R0 unchanged, since nothing between
                // the two calls writes R0.
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307202)) return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307200, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 5u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Same selector-then-setter pair, this time with index 5 and the halfword at
                // block+6.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
                ctx.R14 = 34307211;
                Recomp.PushActiveCall(34307210);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307210)) return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307200, 5, true);
                // The block pointer is reloaded from object+12 here and at later reads, because
                // the low registers are reused for call arguments and results and do not keep it.
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 6u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // A signed halfword load, so 0xFFFF in memory arrives as -1 (0xFFFFFFFF), not
                // 65535.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
                ctx.R14 = 34307221;
                Recomp.PushActiveCall(34307220);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307220)) return;
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307200, 6, true) + CPUTiming.FetchCycles(34307232, 1, true);
                // R7 = SP+12, the address of a local buffer. R4 is reset to 0 and from here on
                // works as an offset and then as a counter, not as the clamped value.
                ctx.R7 = ctx.R13 + 12;
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R4 = (uint)(0);
                // R1 is the signed halfword at block+0 because R4 is 0. R0 becomes the buffer
                // address, with flags set as for a register move.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R4));
                { uint source = ctx.R7, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
                ctx.R14 = 34307235;
                Recomp.PushActiveCall(34307234);
                // FUN_02035AE4 is given the SP+12 buffer in R0 and the block+0 value in R1. The
                // same helper is used again later for the SP+112, SP+96 and SP+28 buffers.
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307234)) return;
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307232, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 3u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307243;
                Recomp.PushActiveCall(34307242);
                // FUN_020D0924 is called with (object, 3). Its result is moved to R6 at L6 so it
                // outlives the next call, which reuses R0.
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307242)) return;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307232, 4, true);
                // R6 keeps the FUN_020D0924 result while FUN_020750A0 is called with only the
                // SP+12 buffer address in R0.
                ctx.R6 = (uint)(ctx.R0);
                { uint source = ctx.R7, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
                ctx.R14 = 34307251;
                Recomp.PushActiveCall(34307250);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307250)) return;
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307232, 6, true);
                // Gathers three arguments from two earlier calls: R0 is the FUN_020D0924 result
                // from R6, R1 is the signed halfword at block+0 (R4 is still 0), and R2 is the
                // FUN_020750A0 result.
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R2 = (uint)(ctx.R0);
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R4));
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406124, true);
                ctx.R14 = 34307263;
                Recomp.PushActiveCall(34307262);
                // FUN_020CFEEC is the only call in this routine that takes a third argument in R2
                // built from earlier results.
                Funcs.FUN_020CFEEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307262)) return;
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307232, 1, true) + CPUTiming.FetchCycles(34307264, 3, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 6u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307271;
                Recomp.PushActiveCall(34307270);
                // From here the same pairing repeats with fixed indexes 6 to 11, using
                // FUN_020D090C or FUN_020D0918 on the object. Each is followed by a helper fed the
                // matching halfword from the block, at offsets 8, 10, 12, 14, 16 and 18 in that
                // order.
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307270)) return;
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307264, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 8u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Index 6 is paired with the halfword at block+8. The selector here is
                // FUN_020D090C and the setter is FUN_020D04F4, a different pair from the
                // FUN_020D0918/FUN_020CFDA4 calls above.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307281;
                Recomp.PushActiveCall(34307280);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307280)) return;
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307264, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 7u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
                ctx.R14 = 34307289;
                Recomp.PushActiveCall(34307288);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307288)) return;
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307264, 4, true) + CPUTiming.FetchCycles(34307296, 1, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 10u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
                ctx.R14 = 34307299;
                Recomp.PushActiveCall(34307298);
                // Index 7 with the halfword at block+10, using the FUN_020D0918/FUN_020CFDA4 pair
                // again.
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307298)) return;
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307296, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 8u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
                ctx.R14 = 34307307;
                Recomp.PushActiveCall(34307306);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307306)) return;
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307296, 8, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R1 = (uint)(12);
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                { uint source = ctx.R1, addend = 1u, sum = source + addend; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                ctx.R1 = ctx.R1 << 16;
                { uint extended = (uint)((int)ctx.R1 >> 16); ctx.N = (int)extended < 0; ctx.Z = extended == 0u; ctx.C = (ctx.R1 & 0x8000u) != 0u; ctx.R1 = extended; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
                ctx.R14 = 34307323;
                Recomp.PushActiveCall(34307322);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307322)) return;
L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307296, 3, true) + CPUTiming.FetchCycles(34307328, 1, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 9u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728, true);
                ctx.R14 = 34307331;
                Recomp.PushActiveCall(34307330);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307330)) return;
L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307328, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 14u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Index 9 with the halfword at block+14.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796, true);
                ctx.R14 = 34307341;
                Recomp.PushActiveCall(34307340);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307340)) return;
L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307328, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 10u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307349;
                Recomp.PushActiveCall(34307348);
                // Indexes 10 and 11 use FUN_020D090C with FUN_020D04F4, fed the halfwords at
                // block+16 and block+18.
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307348)) return;
L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307328, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 16u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307359;
                Recomp.PushActiveCall(34307358);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307358)) return;
L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307328, 1, true) + CPUTiming.FetchCycles(34307360, 3, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 11u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307367;
                Recomp.PushActiveCall(34307366);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307366)) return;
L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307360, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 18u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307377;
                Recomp.PushActiveCall(34307376);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307376)) return;
L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307360, 5, true);
                // Reads the signed halfword at block+24 as the gate for both loops below.
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R0 = (uint)(24);
                ctx.R0 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R0));
                // Only Z is set, from the whole 32-bit value. Since the load sign-extends, any
                // nonzero halfword, negative ones included, enters the loops.
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307388, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34307360, 1, true);
                    // A zero gate jumps to L72 with R4 still 0, so neither the record loop nor the
                    // zero-filling loop runs.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307864, true);
                    goto L72;
                }
L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307360, 1, true);
                // Stores R4 (0 here) into [SP+4] as the outer loop counter. It lives in memory
                // because R4, R6 and R7 all carry other values inside the loop.
                Memory.Write32(unchecked(ctx.R13 + 4), ctx.R4);
// Outer loop head, reached from L21 and from the back branch at L60. The scheduler is polled here
// so events can run between iterations of a loop that makes many helper calls.
L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307360, 1, true) + CPUTiming.FetchCycles(34307392, 6, true);
                Recomp.NoteBlock(ctx, 34307390);
                if (unchecked(Scheduler.Cycles) >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34307390);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34308040);
                // R2 is the byte at a fixed table address plus the counter, sign-extended, so
                // table bytes read as -128 to 127.
                ctx.R1 = 35256324; ctx.R0 = Loads.Word(unchecked(ctx.R13 + 4)); ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(unchecked(ctx.R1 + ctx.R0)));
                // R0 = ~0 = 0xFFFFFFFF, and only Z is computed, so the test is simply whether the
                // byte was 0xFF, read as -1.
                ctx.R0 = (uint)(0); ctx.R0 = unchecked(~ctx.R0); {var ctxt = ctx.R2 - ctx.R0; ctx.Z = ctxt == 0;}
                // A -1 byte jumps to L60 and skips the whole record body without touching R4. As a
                // result R4 counts only the bytes that selected a record.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307406, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34307392, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307778, true);
                    goto L60;
                }
L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307392, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34308044);
                // 598 is the record stride and the second constant is the record table base,
                // loaded as two separate literal reads, each charged through ReadWordCycles.
                ctx.R0 = (uint)(598);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34308048);
                ctx.R1 = 35265420;
                // R7 = base + byte * 598, the selected record's address. The multiply keeps the
                // low 32 bits. For example, byte 2 gives base + 1196, and byte 0 gives the base
                // itself.
                ctx.R0 = ctx.R2 * ctx.R0; ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R1 = (uint)(ctx.R4);
                ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 14u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307425;
                Recomp.PushActiveCall(34307424);
                // R0 is the object again, copied from R5 at L23, because the previous R0 was spent
                // as the multiply result.
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307424)) return;
L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307424, 3, true);
                { uint source = ctx.R7, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406188, true);
                ctx.R14 = 34307431;
                Recomp.PushActiveCall(34307430);
                Funcs.FUN_020CFF2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307430)) return;
L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307424, 9, true);
                // [SP+8] = record address and [SP+0] = 0. That zero serves first as the inner
                // loop's start index, read back at L29, and then as the running maximum that loop
                // raises.
                Memory.Write32(unchecked(ctx.R13 + 8), ctx.R7);
                ctx.R1 = (uint)(0);
                // R6 = SP+112, another local buffer. It is filled by FUN_02035AE4 from the signed
                // halfword at block+0, since R1 is 0 when used as the offset.
                ctx.R6 = ctx.R13 + 112;
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                Memory.Write32(unchecked(ctx.R13 + 0), ctx.R1);
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
                ctx.R14 = 34307449;
                Recomp.PushActiveCall(34307448);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307448)) return;
L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307424, 4, true);
                // FUN_020761A4 gets the address of the [SP+8] slot, which holds the record
                // pointer, rather than the pointer itself, along with the SP+112 buffer in R1.
                ctx.R0 = ctx.R13 + 8;
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34038180, true);
                ctx.R14 = 34307457;
                Recomp.PushActiveCall(34307456);
                Funcs.FUN_020761A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307456)) return;
L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307456, 2, true);
                // Only Z of the returned R0 is tested. Zero sends control to the L48 path, and any
                // other value, including negative ones, goes on to the slot scan.
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307686, true);
                    goto L48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307456, 5, true);
                // R1 is the unsigned halfword at record+20. It fills a third buffer at SP+96,
                // whose address R6 also keeps for the next call.
                ctx.R1 = Loads.Halfword(unchecked(ctx.R7 + 20));
                ctx.R6 = ctx.R13 + 96;
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
                ctx.R14 = 34307471;
                Recomp.PushActiveCall(34307470);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307470)) return;
L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307456, 4, true);
                // FUN_02075FE4 is given SP+44 and the SP+96 buffer. The inner loop then reads
                // 6-byte entries starting at SP+44, so this call must run before it.
                ctx.R0 = ctx.R13 + 44;
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
                ctx.R14 = 34307479;
                Recomp.PushActiveCall(34307478);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307478)) return;
L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307456, 1, true);
                // R6 = [SP+0], which is still 0 at this point, so the inner loop starts at index
                // 0.
                ctx.R6 = Loads.Word(unchecked(ctx.R13 + 0));
L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307456, 4, true) + CPUTiming.FetchCycles(34307488, 4, true);
                // Inner loop head over R6 = 0 to 4. It is polled like the outer loop and reached
                // again from the back branch at L32.
                Recomp.NoteBlock(ctx, 34307480);
                if (unchecked(Scheduler.Cycles) >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34307480);
                // R1 = 6 * R6, the byte offset of entry R6 in the SP+44 area.
                ctx.R0 = (uint)(6); ctx.R1 = (uint)(ctx.R6); ctx.R1 = ctx.R0 * ctx.R1;
                // R0 is the unsigned halfword at SP+44 + 6 * R6 + 6. For example, R6 = 2 reads
                // SP+62.
                ctx.R0 = ctx.R13 + 44; ctx.R0 = ctx.R0 + ctx.R1; ctx.R0 = Loads.Halfword(unchecked(ctx.R0 + 6));
                // An entry whose halfword is 4 goes straight to the increment at L32, and the next
                // test does the same for 0.
                ctx.Z = ctx.R0 - 4u == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307552, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307488, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307552, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307488, 7, true);
                // R0 = record + 20 * R6 + 100, the address of a slot value in the record.
                ctx.R0 = (uint)(20); ctx.R0 = ctx.R6 * ctx.R0;
                // R1 is the unsigned halfword at that address. For example, R6 = 1 reads
                // record+120. A zero value also skips the entry.
                ctx.R0 = ctx.R7 + ctx.R0; ctx.R0 = ctx.R0 + 100; ctx.R1 = Loads.Halfword(ctx.R0);
                { uint left = ctx.R1, right = 0u, difference = left - right; ctx.N = (int)difference < 0; ctx.Z = difference == 0u; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307552, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307488, 3, true);
                // Fills the SP+28 buffer from the slot value still in R1, so its contents depend
                // on the current slot.
                ctx.R0 = ctx.R13 + 28;
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
                ctx.R14 = 34307521;
                Recomp.PushActiveCall(34307520);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307520)) return;
L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307520, 7, true);
                // R1 is the signed halfword at block+6, the same value passed near the start after
                // index 5.
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R0 = (uint)(6); ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R0));
                // R0 is the byte at SP+8+22, which is SP+30, offset 2 of the SP+28 buffer just
                // filled. The read is unsigned, so a negative halfword in R1 never equals it.
                ctx.R0 = ctx.R13 + 8; ctx.R0 = Memory.Read8(unchecked(ctx.R0 + 22));
                // Only equal values go on to the maximum check. A mismatch falls to L32 after the
                // branch is charged.
                ctx.Z = ctx.R1 - ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307552, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34307520, 8, true);
                    // R0 = record + 20 * (R6 + 4), and the halfword read at +32 from it lies at
                    // record + 20 * R6 + 112. That is 12 bytes past the value tested at +100, in
                    // the same 20-byte slot.
                    ctx.R1 = ctx.R6 + 4; ctx.R0 = (uint)(20); ctx.R0 = ctx.R1 * ctx.R0;
                    ctx.R0 = ctx.R7 + ctx.R0; ctx.R1 = Loads.Halfword(unchecked(ctx.R0 + 32));
                    // R0 is the running maximum from [SP+0], compared as signed against the
                    // unsigned halfword in R1.
                    ctx.R0 = Loads.Word(unchecked(ctx.R13 + 0));
                    { uint left = ctx.R0, right = ctx.R1, difference = left - right; ctx.N = (int)difference < 0; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0; }
                    // N equal to V means the maximum is already at least R1, so only a larger
                    // value is stored. For example, a maximum of 5 with R1 = 9 stores 9, while R1
                    // = 3 leaves 5. Because [SP+0] starts at 0, the result is never below 0.
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34307552, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34307520, 1, true);
                        Memory.Write32(unchecked(ctx.R13 + 0), ctx.R1);
                    }
                }
L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307552, 3, true);
                // Advances the slot index. N different from V after R6 - 5 is signed less-than, so
                // the loop runs for R6 = 0 to 4 and exits with R6 = 5.
                ctx.R6 = ctx.R6 + 1;
                { uint left = ctx.R6, right = 5u, difference = left - right; ctx.N = (int)difference < 0; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0; }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307480, true);
                    goto L30;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307552, 5, true);
                // Selector index R4 + 20 on FUN_020D090C. FUN_020D04F4 then receives the maximum
                // collected in [SP+0], which is 0 if no slot qualified.
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 20u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307569;
                Recomp.PushActiveCall(34307568);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307568)) return;
L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307552, 3, true);
                ctx.R1 = Loads.Word(unchecked(ctx.R13 + 0));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307575;
                Recomp.PushActiveCall(34307574);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307574)) return;
L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307552, 5, true);
                // Indexes R4 + 20 and R4 + 26 follow on FUN_020D090C. Their setters get 1, then
                // the halfword at block+8, then 1 again.
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 20u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307585;
                Recomp.PushActiveCall(34307584);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307584)) return;
L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307584, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307591;
                Recomp.PushActiveCall(34307590);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307590)) return;
L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307584, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 26u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307601;
                Recomp.PushActiveCall(34307600);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307600)) return;
L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307584, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 8u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // block+8 is read again here, the same halfword already passed after index 6 near
                // the start.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307611;
                Recomp.PushActiveCall(34307610);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307610)) return;
L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307584, 3, true) + CPUTiming.FetchCycles(34307616, 2, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 26u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307621;
                Recomp.PushActiveCall(34307620);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307620)) return;
L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307616, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307627;
                Recomp.PushActiveCall(34307626);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307626)) return;
L40:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307616, 5, true);
                // FUN_020D0924 at index R4 + 17 gives a result that is kept in R6, because the
                // next call, FUN_020BB7E8, replaces R0.
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 17u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307637;
                Recomp.PushActiveCall(34307636);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307636)) return;
L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307616, 4, true);
                { uint source = ctx.R0, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R6 = sum; }
                { uint value = 62u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R0 = value; }
                // FUN_020BB7E8 is called with R0 = 62. This path uses 62, and the L48 path uses 61
                // at the same step.
                Scheduler.Cycles += CPUTiming.JumpCycles(34322408, true);
                ctx.R14 = 34307645;
                Recomp.PushActiveCall(34307644);
                Funcs.FUN_020BB7E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307644)) return;
L42:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307616, 2, true) + CPUTiming.FetchCycles(34307648, 2, true);
                ctx.R1 = (uint)(ctx.R0);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406196, true);
                ctx.R14 = 34307653;
                Recomp.PushActiveCall(34307652);
                // FUN_020CFF34 takes the FUN_020D0924 result from R6 in R0 and the FUN_020BB7E8
                // result in R1.
                Funcs.FUN_020CFF34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307652)) return;
L43:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307648, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 17u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307663;
                Recomp.PushActiveCall(34307662);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307662)) return;
L44:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307648, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307669;
                Recomp.PushActiveCall(34307668);
                // Index R4 + 17 is selected again and gets 1 through FUN_020D0004, and index R4 +
                // 23 then gets 1 the same way.
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307668)) return;
L45:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307648, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 23u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307679;
                Recomp.PushActiveCall(34307678);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307678)) return;
L46:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307648, 1, true) + CPUTiming.FetchCycles(34307680, 2, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307685;
                Recomp.PushActiveCall(34307684);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307684)) return;
L47:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307680, 1, true);
                // This path ends by branching over the L48 block to the count increment at L59.
                Scheduler.Cycles += CPUTiming.JumpCycles(34307776, true);
                goto L59;
L48:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307680, 5, true);
                // Reached when FUN_020761A4 returned zero. The inner loop never ran, so [SP+0] is
                // still 0. This block follows the same index order as the path above, with 61 in
                // place of 62, and passes [SP+0] where that path passes 1.
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 17u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307697;
                Recomp.PushActiveCall(34307696);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307696)) return;
L49:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307680, 4, true);
                { uint source = ctx.R0, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R6 = sum; }
                { uint value = 61u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R0 = value; }
                // R0 = 61 for FUN_020BB7E8. The other path passes 62 at this step.
                Scheduler.Cycles += CPUTiming.JumpCycles(34322408, true);
                ctx.R14 = 34307705;
                Recomp.PushActiveCall(34307704);
                Funcs.FUN_020BB7E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307704)) return;
L50:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307680, 4, true);
                ctx.R1 = (uint)(ctx.R0);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406196, true);
                ctx.R14 = 34307713;
                Recomp.PushActiveCall(34307712);
                Funcs.FUN_020CFF34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307712)) return;
L51:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307712, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 17u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307723;
                Recomp.PushActiveCall(34307722);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307722)) return;
L52:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307712, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307729;
                Recomp.PushActiveCall(34307728);
                // Index R4 + 17 gets 1 through FUN_020D0004, the same as on the other path. The
                // following indexes are the ones that differ.
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307728)) return;
L53:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307712, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 20u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307739;
                Recomp.PushActiveCall(34307738);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307738)) return;
L54:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307712, 3, true);
                // R1 = [SP+0], which is 0 here, so index R4 + 20 receives 0 through FUN_020D051C,
                // where the other path passes 1.
                ctx.R1 = Loads.Word(unchecked(ctx.R13 + 0));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307745;
                Recomp.PushActiveCall(34307744);
                // Unlike the other path, no FUN_020D04F4 call with a maximum is made for index R4
                // + 20 here.
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307744)) return;
L55:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307744, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 26u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307755;
                Recomp.PushActiveCall(34307754);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307754)) return;
L56:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307744, 3, true);
                // Index R4 + 26 also receives the 0 from [SP+0].
                ctx.R1 = Loads.Word(unchecked(ctx.R13 + 0));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307761;
                Recomp.PushActiveCall(34307760);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307760)) return;
L57:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307744, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 23u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307771;
                Recomp.PushActiveCall(34307770);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307770)) return;
L58:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307744, 3, true);
                // Index R4 + 23 gets 0 through FUN_020D0004 by the same reload of [SP+0].
                ctx.R1 = Loads.Word(unchecked(ctx.R13 + 0));
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307777;
                Recomp.PushActiveCall(34307776);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307776)) return;
L59:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 1, true);
                // Both record paths reach this point, so R4 counts the table bytes that were not
                // -1, which is at most 3.
                ctx.R4 = (uint)(ctx.R4) + 1;
L60:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 5, true);
                // Increments the counter kept in [SP+4] and writes it back before testing, so a
                // resume at L22 sees the updated value.
                ctx.R0 = Loads.Word(unchecked(ctx.R13 + 4)); ctx.R0 = ctx.R0 + 1;
                Memory.Write32(unchecked(ctx.R13 + 4), ctx.R0);
                { uint left = ctx.R0, right = 3u, difference = left - right; ctx.N = (int)difference < 0; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0; }
                // N equal to V after counter - 3 means the counter has reached 3 and ends the
                // outer loop, so at most three table bytes are examined.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307790, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 1, true);
                    // Otherwise the loop branches back to L22 for the next table byte.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307390, true);
                    goto L22;
                }
L61:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 2, true);
                // R6 = 0 is the value the following loop passes to all its setter calls. Control
                // enters at the test in L71, so nothing runs when R4 is already 3.
                ctx.R6 = (uint)(0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34307860, true);
                goto L71;
L62:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 5, true);
                // Tail loop head, polled like the other loop heads.
                Recomp.NoteBlock(ctx, 34307794);
                if (unchecked(Scheduler.Cycles) >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34307794);
                // Indexes R4 + 20, R4 + 26, R4 + 17 and R4 + 23 that no record filled get 0. For
                // example, with one -1 table byte, R4 leaves the outer loop as 2 and this body
                // runs once with R4 = 2.
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 20u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307805;
                Recomp.PushActiveCall(34307804);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307804)) return;
L63:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307776, 2, true) + CPUTiming.FetchCycles(34307808, 1, true);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307811;
                Recomp.PushActiveCall(34307810);
                // R1 is the 0 held in R6, reused for FUN_020D051C here and at L65, and for
                // FUN_020D0004 at L67 and L69.
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307810)) return;
L64:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307808, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 26u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307821;
                Recomp.PushActiveCall(34307820);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307820)) return;
L65:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307808, 3, true);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307827;
                Recomp.PushActiveCall(34307826);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307826)) return;
L66:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307808, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 17u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307837;
                Recomp.PushActiveCall(34307836);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307836)) return;
L67:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307808, 2, true) + CPUTiming.FetchCycles(34307840, 1, true);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307843;
                Recomp.PushActiveCall(34307842);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307842)) return;
L68:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307840, 5, true);
                ctx.R1 = (uint)(ctx.R4); ctx.R0 = (uint)(ctx.R5);
                { uint source = ctx.R1, addend = 23u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740, true);
                ctx.R14 = 34307853;
                Recomp.PushActiveCall(34307852);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307852)) return;
L69:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307840, 3, true);
                { uint source = ctx.R6, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R1 = sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404, true);
                ctx.R14 = 34307859;
                Recomp.PushActiveCall(34307858);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307858)) return;
L70:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307840, 1, true);
                // Moves to the next unfilled index.
                ctx.R4 = (uint)(ctx.R4) + 1;
L71:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307840, 2, true);
                { uint left = ctx.R4, right = 3u, difference = left - right; ctx.N = (int)difference < 0; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0; }
                // Signed less-than 3. With R4 at 0 after three -1 bytes, the body runs three
                // times, for indexes 0, 1 and 2.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307794, true);
                    goto L62;
                }
L72:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307840, 4, true) + CPUTiming.FetchCycles(34307872, 1, true);
                // R4 is reused to hold the offset 22, and R0 is the signed halfword at block+22.
                // Both branches later read block+22 again, through R4 or through a fixed offset.
                ctx.R0 = Loads.Word(unchecked(ctx.R5 + 12)); ctx.R4 = (uint)(22); ctx.R0 = Loads.SignedHalfword(unchecked(ctx.R0 + ctx.R4));
                ctx.Z = ctx.R0 == 0u;
                // A nonzero halfword goes to L83. Zero continues here: index 12 gets 1 through
                // FUN_020D0544, then the halfword at block+20, and index 13 gets the block+22
                // value, which is 0 on this path.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34307952, true);
                    goto L83;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34307872, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307883;
                Recomp.PushActiveCall(34307882);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307882)) return;
L73:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307872, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748, true);
                ctx.R14 = 34307889;
                Recomp.PushActiveCall(34307888);
                // On this path FUN_020D0544 gets 1. At L84, the nonzero path passes 0 at the same
                // step.
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307888)) return;
L74:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307872, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307897;
                Recomp.PushActiveCall(34307896);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307896)) return;
L75:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307872, 4, true) + CPUTiming.FetchCycles(34307904, 1, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 20u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // The halfword at block+20 goes to index 12 through FUN_020D04F4. Both paths make
                // this call in the same way.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307907;
                Recomp.PushActiveCall(34307906);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307906)) return;
L76:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307904, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 13u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307915;
                Recomp.PushActiveCall(34307914);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307914)) return;
L77:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307904, 4, true);
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12));
                // R1 is the halfword at block+22, read through R4 = 22. On this path it is known
                // to be 0.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R4));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307923;
                Recomp.PushActiveCall(34307922);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307922)) return;
L78:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307904, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307931;
                Recomp.PushActiveCall(34307930);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307930)) return;
L79:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307904, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307937;
                Recomp.PushActiveCall(34307936);
                // Index 12 gets 1 through FUN_020D051C, and then index 13 gets 0. On the nonzero
                // path the second value is 1.
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307936)) return;
L80:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 13u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307945;
                Recomp.PushActiveCall(34307944);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307944)) return;
L81:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 3, true);
                { uint value = 0u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34307951;
                Recomp.PushActiveCall(34307950);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307950)) return;
L82:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 1, true);
                // Skips the nonzero block and joins it at the final call in L93.
                Scheduler.Cycles += CPUTiming.JumpCycles(34308028, true);
                goto L93;
L83:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Nonzero case: the same index sequence as the zero case, with FUN_020D0544 given
                // 0, and index 13 given 1 at the end through FUN_020D051C.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307961;
                Recomp.PushActiveCall(34307960);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307960)) return;
L84:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 3, true);
                { uint value = 0u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748, true);
                ctx.R14 = 34307967;
                Recomp.PushActiveCall(34307966);
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307966)) return;
L85:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307936, 1, true) + CPUTiming.FetchCycles(34307968, 3, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307975;
                Recomp.PushActiveCall(34307974);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307974)) return;
L86:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307968, 5, true);
                ctx.R2 = Loads.Word(unchecked(ctx.R5 + 12));
                { uint value = 20u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                // Index 12 again gets the halfword at block+20.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R2 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34307985;
                Recomp.PushActiveCall(34307984);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307984)) return;
L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307968, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 13u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34307993;
                Recomp.PushActiveCall(34307992);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34307992)) return;
L88:
                Scheduler.Cycles += CPUTiming.FetchCycles(34307968, 4, true);
                ctx.R1 = Loads.Word(unchecked(ctx.R5 + 12));
                // Index 13 gets the nonzero block+22 value, read through R4 = 22, which was set
                // before the branch.
                ctx.R1 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R4));
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
                ctx.R14 = 34308001;
                Recomp.PushActiveCall(34308000);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308000)) return;
L89:
                Scheduler.Cycles += CPUTiming.FetchCycles(34308000, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 12u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34308009;
                Recomp.PushActiveCall(34308008);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308008)) return;
L90:
                Scheduler.Cycles += CPUTiming.FetchCycles(34308000, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34308015;
                Recomp.PushActiveCall(34308014);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308014)) return;
L91:
                Scheduler.Cycles += CPUTiming.FetchCycles(34308000, 4, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                { uint value = 13u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
                ctx.R14 = 34308023;
                Recomp.PushActiveCall(34308022);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308022)) return;
L92:
                Scheduler.Cycles += CPUTiming.FetchCycles(34308000, 3, true);
                { uint value = 1u; ctx.N = (int)value < 0; ctx.Z = value == 0u; ctx.R1 = value; }
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
                ctx.R14 = 34308029;
                Recomp.PushActiveCall(34308028);
                // Last setter of the nonzero path. After it, both paths meet at L93.
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308028)) return;
L93:
                Scheduler.Cycles += CPUTiming.FetchCycles(34308000, 2, true) + CPUTiming.FetchCycles(34308032, 1, true);
                { uint source = ctx.R5, addend = 0u, sum = source + addend; ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < source; ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0; ctx.R0 = sum; }
                // The final helper, FUN_020D093C, gets only the object in R0, with N and Z set
                // from it as by a register move.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408764, true);
                ctx.R14 = 34308035;
                Recomp.PushActiveCall(34308034);
                Funcs.FUN_020D093C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34308034)) return;
L94:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34308032, 2, true);
                // Frees the 128-byte local area, so R13 points back at the six saved words.
                ctx.R13 = ctx.R13 + 128;
                uint target;
                {
                    // Pops the saved words from the frame. The saved R14 slot is read as the
                    // branch target rather than back into R14, so R14 itself is not restored.
                    uint frame = ctx.R13;
                    ctx.R3 = Memory.Read32(frame);
                    ctx.R4 = Memory.Read32(frame + 4);
                    ctx.R5 = Memory.Read32(frame + 8);
                    ctx.R6 = Memory.Read32(frame + 12);
                    ctx.R7 = Memory.Read32(frame + 16);
                    target = Memory.Read32(frame + 20);
                    // Takes back the sequential-access saving for the six-word read block, as the
                    // prologue did for its writes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    // R13 ends 24 bytes higher, at the value it had when the routine was entered.
                    ctx.R13 = frame + 24;
                    // The branch cost uses bit 0 of the target, the Thumb bit, as its second
                    // argument.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A target equal to the entry return address is an ordinary return. The switch
                    // is skipped and only the CPSR update below runs.
                    if ((target & 0xFFFFFFFEU) != lrAdjust)
                    {
                        // A different target that matches one of these label addresses continues
                        // at that label inside this method, reusing the registers just popped.
                        switch (target & 0xFFFFFFFEU)
                        {
                            case 34307186u: goto L0;
                            case 34307388u: goto L21;
                            case 34307390u: goto L22;
                            case 34307406u: goto L23;
                            case 34307480u: goto L30;
                            case 34307552u: goto L32;
                            case 34307686u: goto L48;
                            case 34307776u: goto L59;
                            case 34307778u: goto L60;
                            case 34307790u: goto L61;
                            case 34307794u: goto L62;
                            case 34307860u: goto L71;
                            case 34307864u: goto L72;
                            case 34307952u: goto L83;
                            case 34308028u: goto L93;
                        }
                        // Other targets between two bytes past the entry and 881 bytes beyond that
                        // throw. The unsigned subtraction makes any lower address wrap to a huge
                        // value, so one compare checks both ends. For example, entry + 2 gives 0,
                        // which is below 882 and throws because it is not listed, while the entry
                        // address itself gives 0xFFFFFFFE and falls through.
                        if ((target & 0xFFFFFFFEU) - 34307170u < 882u)
                        {
                            // The error carries the routine name, the address of the popping
                            // instruction and the raw target, with its Thumb bit still set.
                            throw Recomp.JumpError("FUN_020B7C60", 34308036u, target);
                        }
                        // Any target outside that range leaves this routine. R14 is captured
                        // before IndirectJump runs the target, and TailJump then receives that
                        // captured value together with lrAdjust.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, lrAdjust);
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. The mask 0xFFFFFFDF keeps every other bit,
                // and bit 0 of the return address shifted left by 5 sets it again, so an odd
                // return address leaves Thumb state on and an even one turns it off.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (target & 1U) << 5, 255);
            }
        }
    }
}
