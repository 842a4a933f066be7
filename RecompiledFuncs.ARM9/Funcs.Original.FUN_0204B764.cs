/*
 * Runs a Thumb routine over the shared RecompContext. It saves R3-R7 and R14 on the stack in
 * emulated memory, reserves a 256-byte local frame, and charges each run of instructions, literal
 * load and branch to Scheduler.Cycles. After calling FUN_020A532C and then FUN_0205C7B4 with R0 =
 * 1, it reads the halfword whose address is kept in R5 and branches on its bits 8-11: value 0 runs
 * L4 to L46, value 1 runs L47 to L59, value 2 runs L60 to L73, and any other value goes straight
 * to the shared exit. Those paths rewrite bit fields of that halfword, use its low four bits or a
 * looked-up value to index 598-byte entries of a table at 35265420, and set the halfword at
 * 34590188 + 2. The exit at L74 calls FUN_0205C7B4 with 0, FUN_0205C264, and FUN_020A4490 with the
 * incoming R0, then pops the saved registers and returns 1 in R0. Each call is wrapped in
 * PushActiveCall/PopActiveCall and an unwind check, and the resume table at the top lets a later
 * re-entry continue right after any of those calls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public unsafe static partial class Funcs
    {
        public static unsafe partial class Original
        {
            /// <summary>
            /// Takes all its inputs from ctx and emulated memory. R0 on entry is kept at sp+24 and
            /// sp+32, and the sp+24 copy is later handed to FUN_020A4490. R14 is the caller's
            /// return address. Results go back through ctx registers and memory writes, and R0 is 1
            /// on the normal exit.
            /// </summary>
            public static void FUN_0204B764(RecompContext ctx)
            {
                // Records entry at 0x204B764 before anything else, including before a resume jump,
                // so a resumed run is noted as an entry too.
                Recomp.NoteEntry(0x204B764U);
                // The return address with the Thumb bit cleared. The epilogue compares the popped
                // PC against it to tell a plain return from a jump elsewhere. It is taken before
                // any resume jump, so a resumed run compares against the R14 present at re-entry.
                uint saved_call_ra = (uint)((ctx.R14 & 0xFFFFFFFEU));
                // Set when this method is re-entered to continue mid-body instead of starting
                // over. Each TakePendingResume tests one address, and the first match jumps to its
                // label and skips the prologue, so the frame and registers are used as ctx holds
                // them. With no match, execution falls through to the normal entry below.
                if (Recomp.HasPendingResume) {
                    // Most addresses here are return points with bit 0 clear. 0x204B76E pairs with
                    // R14 = 0x204B76F, set before the FUN_020A532C call, and L0 is the code that
                    // follows that call.
                    if (Recomp.TakePendingResume(0x204B76EU)) {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x204B77EU)) {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(0x204B794U)) {
                        goto L2;
                    }
                    // Some addresses, such as 0x204B79A, are branch targets rather than return
                    // points. They let a resume land on any labelled block that the epilogue
                    // switch can also reach.
                    if (Recomp.TakePendingResume(0x204B79AU)) {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(0x204B79CU)) {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(0x204B7A0U)) {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(0x204B7A8U)) {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(0x204B7ACU)) {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(0x204B7AEU)) {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(0x204B7B0U)) {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(0x204B7CEU)) {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(0x204B7D6U)) {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(0x204B7E8U)) {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(0x204B7FAU)) {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(0x204B7FEU)) {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume(0x204B802U)) {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume(0x204B808U)) {
                        goto L16;
                    }
                    if (Recomp.TakePendingResume(0x204B80AU)) {
                        goto L17;
                    }
                    if (Recomp.TakePendingResume(0x204B810U)) {
                        goto L18;
                    }
                    if (Recomp.TakePendingResume(0x204B81CU)) {
                        goto L19;
                    }
                    if (Recomp.TakePendingResume(0x204B820U)) {
                        goto L20;
                    }
                    if (Recomp.TakePendingResume(0x204B82CU)) {
                        goto L21;
                    }
                    if (Recomp.TakePendingResume(0x204B83EU)) {
                        goto L22;
                    }
                    if (Recomp.TakePendingResume(0x204B846U)) {
                        goto L23;
                    }
                    if (Recomp.TakePendingResume(0x204B856U)) {
                        goto L24;
                    }
                    if (Recomp.TakePendingResume(0x204B85CU)) {
                        goto L25;
                    }
                    if (Recomp.TakePendingResume(0x204B85EU)) {
                        goto L26;
                    }
                    if (Recomp.TakePendingResume(0x204B86CU)) {
                        goto L27;
                    }
                    if (Recomp.TakePendingResume(0x204B872U)) {
                        goto L28;
                    }
                    if (Recomp.TakePendingResume(0x204B87EU)) {
                        goto L29;
                    }
                    if (Recomp.TakePendingResume(0x204B888U)) {
                        goto L30;
                    }
                    if (Recomp.TakePendingResume(0x204B894U)) {
                        goto L31;
                    }
                    if (Recomp.TakePendingResume(0x204B8A0U)) {
                        goto L32;
                    }
                    if (Recomp.TakePendingResume(0x204B8A4U)) {
                        goto L33;
                    }
                    if (Recomp.TakePendingResume(0x204B8ACU)) {
                        goto L34;
                    }
                    if (Recomp.TakePendingResume(0x204B8B4U)) {
                        goto L35;
                    }
                    if (Recomp.TakePendingResume(0x204B8B8U)) {
                        goto L36;
                    }
                    if (Recomp.TakePendingResume(0x204B8C0U)) {
                        goto L37;
                    }
                    if (Recomp.TakePendingResume(0x204B8C4U)) {
                        goto L38;
                    }
                    if (Recomp.TakePendingResume(0x204B8CEU)) {
                        goto L39;
                    }
                    if (Recomp.TakePendingResume(0x204B8D4U)) {
                        goto L40;
                    }
                    if (Recomp.TakePendingResume(0x204B8E8U)) {
                        goto L41;
                    }
                    if (Recomp.TakePendingResume(0x204B8F4U)) {
                        goto L42;
                    }
                    if (Recomp.TakePendingResume(0x204B8FEU)) {
                        goto L43;
                    }
                    if (Recomp.TakePendingResume(0x204B912U)) {
                        goto L44;
                    }
                    if (Recomp.TakePendingResume(0x204B918U)) {
                        goto L45;
                    }
                    if (Recomp.TakePendingResume(0x204B920U)) {
                        goto L46;
                    }
                    if (Recomp.TakePendingResume(0x204B928U)) {
                        goto L47;
                    }
                    if (Recomp.TakePendingResume(0x204B93CU)) {
                        goto L48;
                    }
                    if (Recomp.TakePendingResume(0x204B948U)) {
                        goto L49;
                    }
                    if (Recomp.TakePendingResume(0x204B962U)) {
                        goto L50;
                    }
                    if (Recomp.TakePendingResume(0x204B96CU)) {
                        goto L51;
                    }
                    if (Recomp.TakePendingResume(0x204B97CU)) {
                        goto L52;
                    }
                    if (Recomp.TakePendingResume(0x204B982U)) {
                        goto L53;
                    }
                    if (Recomp.TakePendingResume(0x204B986U)) {
                        goto L54;
                    }
                    if (Recomp.TakePendingResume(0x204B98CU)) {
                        goto L55;
                    }
                    if (Recomp.TakePendingResume(0x204B994U)) {
                        goto L56;
                    }
                    if (Recomp.TakePendingResume(0x204B9A2U)) {
                        goto L57;
                    }
                    if (Recomp.TakePendingResume(0x204B9A8U)) {
                        goto L58;
                    }
                    if (Recomp.TakePendingResume(0x204B9AAU)) {
                        goto L59;
                    }
                    if (Recomp.TakePendingResume(0x204B9B8U)) {
                        goto L60;
                    }
                    if (Recomp.TakePendingResume(0x204B9CCU)) {
                        goto L61;
                    }
                    if (Recomp.TakePendingResume(0x204B9D2U)) {
                        goto L62;
                    }
                    if (Recomp.TakePendingResume(0x204B9D6U)) {
                        goto L63;
                    }
                    if (Recomp.TakePendingResume(0x204B9DEU)) {
                        goto L64;
                    }
                    if (Recomp.TakePendingResume(0x204B9E2U)) {
                        goto L65;
                    }
                    if (Recomp.TakePendingResume(0x204B9EAU)) {
                        goto L66;
                    }
                    if (Recomp.TakePendingResume(0x204B9F0U)) {
                        goto L67;
                    }
                    if (Recomp.TakePendingResume(0x204B9F6U)) {
                        goto L68;
                    }
                    if (Recomp.TakePendingResume(0x204BA10U)) {
                        goto L69;
                    }
                    if (Recomp.TakePendingResume(0x204BA1CU)) {
                        goto L70;
                    }
                    if (Recomp.TakePendingResume(0x204BA22U)) {
                        goto L71;
                    }
                    if (Recomp.TakePendingResume(0x204BA24U)) {
                        goto L72;
                    }
                    if (Recomp.TakePendingResume(0x204BA28U)) {
                        goto L73;
                    }
                    if (Recomp.TakePendingResume(0x204BA32U)) {
                        goto L74;
                    }
                    if (Recomp.TakePendingResume(0x204BA38U)) {
                        goto L75;
                    }
                    if (Recomp.TakePendingResume(0x204BA3EU)) {
                        goto L76;
                    }
                    if (Recomp.TakePendingResume(0x204BA48U)) {
                        // The last resume point, right after the FUN_020A4490 call, leads straight
                        // into the epilogue at L77.
                        goto L77;
                    }
                }
                // FetchCycles charges a run of instructions counted from the block starting at its
                // first argument. Here that is 5 instructions of the block at 0x204B760, which
                // contains the entry point.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B760U, 5, true);
                // The same NoteBlock and event test also appear at the heads of L6, L9, L13, L17
                // and L46. As a result, the loops through L9 and L17 pass an event check on every
                // iteration.
                Recomp.NoteBlock(ctx, 0x204B764U);
                // Once the accumulated cycle count reaches the next scheduled event, HandleEvents
                // runs before the block body and is passed this block's address.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B764U);
                // Pushes R3-R7 and R14 as six words just below the old SP, lowest register at the
                // lowest address. The epilogue reads them back in the same order from the same
                // place.
                uint old_sp = ctx.R13;
                uint ea = old_sp - 0x18U;
                Memory.Write32(ea, ctx.R3);
                Memory.Write32(ea+4, ctx.R4);
                Memory.Write32(ea+8, ctx.R5);
                Memory.Write32(ea+12, ctx.R6);
                Memory.Write32(ea+16, ctx.R7);
                // R14 goes into the top slot at old SP - 4, and the epilogue pops this word as the
                // new PC.
                Memory.Write32(ea+20, ctx.R14);
                // Subtracts the amount SequentialSaving returns for a six-word store starting at
                // ea. The epilogue does the same for the matching load.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
                ctx.R13 = old_sp - 0x18U;
                // After the 24-byte push, another 256 bytes are reserved for locals, so SP ends
                // 0x118 below its entry value. The frame holds three argument words at sp+0..8,
                // saved values at sp+12..32, and buffers at sp+36, 88, 140, 156, 172, 188 and 240.
                ctx.R13 = ctx.R13 - 0x100U;
                {
                    // Sets R4 = R0 + 0 with all four flags set as an add would set them. R4 keeps
                    // the incoming R0 until L1 clears it, which happens after L0 has copied it
                    // into the frame.
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R4 = after;
                }
                // JumpCycles gets the destination address in decimal: 34231084 is 0x20A532C, the
                // function called next.
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084U, true);
                // The return address with bit 0 set for Thumb state. The resume table lists the
                // same address with bit 0 clear.
                ctx.R14 = 0x204B76FU;
                // PushActiveCall and PopActiveCall bracket the call with its return address, and
                // the unwind test after the call uses the same address.
                Recomp.PushActiveCall(0x204B76EU);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame returns at once unless
                // TryResumeAt accepts this return point. When it does, execution carries on into
                // L0 as it would after a normal return. The same check follows every call in this
                // method.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B76EU)) return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B760U, 8, true);
                // The FUN_020A532C result in R0 is stored at two frame slots, sp+28 and sp+20.
                Memory.Write32(ctx.R13+28, ctx.R0);
                Memory.Write32(ctx.R13+20, ctx.R0);
                ctx.R0 = 1U;
                // The incoming R0, now held in R4, goes to sp+32 and sp+24. The sp+24 slot is the
                // one read back at L76 as the argument to FUN_020A4490.
                Memory.Write32(ctx.R13+32, ctx.R4);
                Memory.Write32(ctx.R13+24, ctx.R4);
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = ctx.R0 == 0;
                // Sets R6 = 1, with N and Z set from it. No later step of this method reassigns R6
                // before L5, L55 or L68, so on those paths R6 is used there with this value 1.
                ctx.R6 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236U, true);
                ctx.R14 = 0x204B77FU;
                Recomp.PushActiveCall(0x204B77EU);
                // Called here with R0 = 1. The exit path at L74 calls the same function with R0 =
                // 0.
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B77EU)) return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B760U, 1, true) + CPUTiming.FetchCycles(0x204B780U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864272U);
                // R5 holds the address of the state halfword read just below. It stays in R5
                // through all branches and is the target of the write-backs at L43, L46, L56 and
                // L70.
                ctx.R5 = 35256252U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                // R7 holds a second fixed address, and only its halfword at offset 2 is written.
                // Because R7 is reused later, the later writes to this halfword reload the address
                // into R0 from the same constant.
                ctx.R7 = 34590188U;
                // Loads the state halfword. R1 keeps it for L47, which uses the low four bits, and
                // for L60, which uses bits 4-7.
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R4 = 0U;
                // Clears the halfword at R7 + 2 before any branch is taken. Each exit of the
                // value-0 path later sets it to R6, R7 or 1, and R6 and R7 hold 1 there as far as
                // this method sets them. The value-1 and value-2 paths do not write it.
                Memory.Write16(ctx.R7+2, (ushort)ctx.R4);
                // Extracts bits 8-11. The left shift by 20 drops bits 12-31, and the right shift
                // by 28 then leaves the old bits 8-11 in bits 0-3. For a halfword of 0x0213 this
                // gives 2.
                ctx.R0 = ctx.R1 << 20;
                {
                    // C receives bit 27 of the shifted value, which is the last bit a logical
                    // right shift by 28 moves out.
                    ctx.C = (ctx.R0 & 0x8000000U) != 0;
                    ctx.R0 >>= 28;
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                }
                // Field value 0 goes to L4.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863580U, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 2, true);
                // Field value 1 goes to L47. Any other value continues to the comparison with 2 at
                // L2.
                ctx.Z = ((ctx.R0 - 1) & 0xFFFFFFFF) == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863572U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863976U, true);
                    goto L47;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 2, true);
                // Compares with 2. Equal goes to L60, and any other value from 3 to 15 falls into
                // L3 and on to the shared exit at L74.
                ctx.Z = ctx.R0 == 2;
                ctx.C = ctx.R0 >= 2;
                ctx.V = (((ctx.R0 ^ 2) & (ctx.R0 ^ (ctx.R0 - 2))) & 0x80000000U) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863578U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864120U, true);
                    goto L60;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 1, true);
                // Field values 3 to 15 do no work here and go straight to the exit sequence.
                Scheduler.Cycles += CPUTiming.JumpCycles(33864242U, true);
                goto L74;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B780U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33805144U, true);
                ctx.R14 = 0x204B7A1U;
                Recomp.PushActiveCall(0x204B7A0U);
                // Start of the value-0 path. The R0 result of FUN_0203D358 picks the branch:
                // nonzero runs the four-slot search from L8, and zero ends the path after one
                // FUN_0203C0D8 call.
                Funcs.FUN_0203D358(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B7A0U)) return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 2, true);
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) & 0x80000000U) != 0;
                ctx.N = ((int)ctx.R0 < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863598U, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864280U);
                // Every FUN_0203C0D8 call in this method is preceded by a constant loaded into R0
                // like this one.
                ctx.R0 = 564813671U;
                // Writes R6, which still holds 1, to the halfword at R7 + 2. On this path R7 still
                // holds the address loaded at L1.
                Memory.Write16(ctx.R7+2, (ushort)ctx.R6);
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 2, true);
                // Event check at the head of L6. L6 is also reached from L41, with a different
                // constant in R0.
                Recomp.NoteBlock(ctx, 0x204B7A8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B7A8U);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B7ADU;
                Recomp.PushActiveCall(0x204B7ACU);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B7ACU)) return;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33863954U, true);
                // L44 tests R4. On both paths into L6, this method last set R4 to 0 (at L1 or at
                // L40), so L44 sends these paths to the exit at L74.
                goto L44;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 1, true);
                // R6 = R4 = 0 starts the slot counter. R4 also starts at 0 and becomes the "any
                // slot matched" result of the loop.
                ctx.R6 = ctx.R4;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 6, true);
                // Loop head for slots 0 to 3. The event check runs once per slot.
                Recomp.NoteBlock(ctx, 0x204B7B0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B7B0U);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864284U);
                // Base of a table of signed bytes, one per slot, indexed by R6.
                ctx.R0 = 35256324U;
                // Sign-extends the byte, so a stored 0xFF becomes 0xFFFFFFFF and equals the ~0
                // value built in R0 next.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0+ctx.R6);
                ctx.R0 = 0U;
                ctx.R0 = ~ctx.R0;
                {
                    // Z alone decides the branch. A slot holding -1 is skipped to L12 without any
                    // calls. For example, with bytes {3, -1, 0, 7}, slots 0, 2 and 3 are
                    // processed.
                    uint after = (uint)((ctx.R2 - ctx.R0) & 0xFFFFFFFF);
                    ctx.Z = after == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863656U, true);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7A0U, 2, true) + CPUTiming.FetchCycles(0x204B7C0U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864288U);
                // Table entries are 598 bytes apart. A slot byte of 3 gives R1 = 1794 and R7 =
                // 35265420 + 1794, the entry address kept in R7 for the checks below.
                ctx.R0 = 598U;
                ctx.R1 = ctx.R2;
                ctx.R1 = (uint)((ctx.R0 * ctx.R1) & 0xFFFFFFFF);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864292U);
                ctx.R0 = 35265420U;
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 + ctx.R1) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (ctx.R1 ^ after)) & 0x80000000U) != 0;
                    ctx.R7 = after;
                }
                // Passes the entry's halfword at offset 20 in R1 and the frame buffer at sp+172 in
                // R0 to FUN_0203C8C0.
                ctx.R1 = Loads.Halfword(ctx.R7+20);
                ctx.R0 = ctx.R13 + 172U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 0x204B7CFU;
                Recomp.PushActiveCall(0x204B7CEU);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B7CEU)) return;
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7C0U, 4, true);
                // Next, FUN_02075FE4 gets sp+88 in R0 and the sp+172 buffer in R1. After it
                // returns, the byte at sp+88 + 49 is tested.
                ctx.R0 = ctx.R13 + 88U;
                ctx.R1 = ctx.R13 + 172U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732U, true);
                ctx.R14 = 0x204B7D7U;
                Recomp.PushActiveCall(0x204B7D6U);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B7D6U)) return;
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7C0U, 5, true);
                ctx.R0 = ctx.R13 + 88U;
                ctx.R0 = ctx.R0 + 49U;
                // A zero byte at sp+137 means this slot does not match, and the loop moves to L12.
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863656U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 3, true);
                    // Reads the byte at offset 25 of the entry. Only a zero there, following a
                    // nonzero byte at sp+137, marks the slot as matched.
                    ctx.R0 = Memory.Read8(ctx.R7 + 25U);
                    ctx.Z = ctx.R0 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33863656U, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 1, true);
                        // Marks that at least one slot matched. R4 is not cleared again inside the
                        // loop, so one match is enough for the L15 path.
                        ctx.R4 = 1U;
                    }
                }
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 3, true);
                // Moves to the next slot. The signed test below loops while R6 - 4 is negative, so
                // slots 0, 1, 2 and 3 run and the loop ends when R6 reaches 4.
                ctx.R6 = (uint)((ctx.R6 + 1) & 0xFFFFFFFF);
                {
                    uint after = (uint)((ctx.R6 - 4) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.V = (((ctx.R6 ^ 4) & (ctx.R6 ^ after)) & 0x80000000U) != 0;
                    // N != V is the signed less-than condition.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33863600U, true);
                        goto L9;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 2, true);
                {
                    // Tests the loop result in R4. Nonzero (some slot matched) goes to L15. Zero
                    // sets the halfword at 34590188 + 2 to 1 and ends the path through L13.
                    uint after = (uint)((ctx.R4 - 0) & 0xFFFFFFFF);
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = ctx.R4 >= 0;
                    ctx.V = (((ctx.R4 ^ 0) & (ctx.R4 ^ after)) & 0x80000000U) != 0;
                    ctx.R4 = after;
                    ctx.N = ((int)ctx.R4 < 0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863682U, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                // R7 now points at a table entry, so the status address is reloaded from its
                // constant.
                ctx.R0 = 34590188U;
                ctx.N = ((int)1U < 0);
                ctx.Z = 1U == 0;
                ctx.R1 = 1U;
                Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864296U);
                ctx.R0 = 3097693917U;
            // Shared tail, reached by fall-through and from L18, L20, L26 and L38. Each of these
            // loads its own R0 before arriving here, and the tail calls FUN_0203C0D8 and then
            // leaves through L44 with R4 = 0.
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 2, true);
                Recomp.NoteBlock(ctx, 0x204B7FAU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B7FAU);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B7FFU;
                Recomp.PushActiveCall(0x204B7FEU);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B7FEU)) return;
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B7E0U, 1, true) + CPUTiming.FetchCycles(0x204B800U, 1, true);
                // R4 = 0 makes L44 send this path to the exit without touching the state halfword.
                ctx.R4 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863954U, true);
                goto L44;
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864300U);
                // A slot matched. After one FUN_0203C0D8 call, L16 sets R7 = 1 and the retry loop
                // at L17 begins.
                ctx.R0 = 3483647563U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B809U;
                Recomp.PushActiveCall(0x204B808U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B808U)) return;
            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 1, true);
                // R7 = 1 is the argument to FUN_02040428 on every retry, and also the value
                // written to the halfword at 34590188 + 2 on the exits from this loop.
                ctx.R7 = 1U;
            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 3, true);
                Recomp.NoteBlock(ctx, 0x204B80AU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B80AU);
                {
                    // Sets R0 = R7 with flags, giving the argument for FUN_02040428.
                    uint before = ctx.R7;
                    uint after = (uint)((ctx.R7 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R0 = after;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33817640U, true);
                ctx.R14 = 0x204B811U;
                Recomp.PushActiveCall(0x204B810U);
                Funcs.FUN_02040428(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B810U)) return;
            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 2, true);
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    // R6 takes the result. A negative result ends the path through L13, and any
                    // other value is kept as the entry index used at L21 and L29.
                    ctx.R6 = after;
                }
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863708U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                    ctx.R0 = 34590188U;
                    // Each such exit sets the halfword at 34590188 + 2 to R7 (1), loads an R0
                    // constant, and jumps to L13.
                    Memory.Write16(ctx.R0+2, (ushort)ctx.R7);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864304U);
                    ctx.R0 = 1371581416U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863674U, true);
                    goto L13;
                }
            L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B800U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33805100U, true);
                ctx.R14 = 0x204B821U;
                Recomp.PushActiveCall(0x204B820U);
                // A nonzero R0 from FUN_0203D32C also ends the path through L13. Only zero
                // continues to L21.
                Funcs.FUN_0203D32C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B820U)) return;
            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B820U, 2, true);
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) & 0x80000000U) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863724U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B820U, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                    ctx.R0 = 34590188U;
                    Memory.Write16(ctx.R0+2, (ushort)ctx.R7);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864308U);
                    ctx.R0 = 650615678U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863674U, true);
                    goto L13;
                }
            L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B820U, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864288U);
                ctx.R0 = 598U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864292U);
                ctx.R1 = 35265420U;
                // R0 = R6 * 598 is the entry offset, and R4 = 35265420 + offset. For example, R6 =
                // 2 gives an offset of 1196.
                ctx.R0 = (uint)((ctx.R6 * ctx.R0) & 0xFFFFFFFF);
                {
                    uint before = ctx.R1;
                    uint after = (uint)((ctx.R1 + ctx.R0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (ctx.R0 ^ after)) & 0x80000000U) != 0;
                    ctx.R4 = after;
                }
                ctx.R1 = Loads.Halfword(ctx.R4+20);
                // The offset is saved at sp+12 because R0 is reused next. L28 reads it back.
                Memory.Write32(ctx.R13+12, ctx.R0);
                // The same pair of calls as in the slot loop, this time with buffers at sp+156 and
                // sp+36.
                ctx.R0 = ctx.R13 + 156U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 0x204B83FU;
                Recomp.PushActiveCall(0x204B83EU);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B83EU)) return;
            L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B820U, 1, true) + CPUTiming.FetchCycles(0x204B840U, 3, true);
                ctx.R0 = ctx.R13 + 36U;
                ctx.R1 = ctx.R13 + 156U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732U, true);
                ctx.R14 = 0x204B847U;
                Recomp.PushActiveCall(0x204B846U);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B846U)) return;
            L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B840U, 5, true);
                ctx.R0 = ctx.R13 + 36U;
                // Reads the byte at sp+85, which is sp+36 + 49.
                ctx.R0 = ctx.R0 + 49U;
                ctx.R0 = Memory.Read8(ctx.R0);
                {
                    uint before = ctx.R0;
                    ctx.R0 = (uint)((ctx.R0 - 0) & 0xFFFFFFFF);
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = before >= 0;
                    ctx.V = (((before ^ 0) & (before ^ ctx.R0)) & 0x80000000U) != 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863766U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B840U, 3, true);
                    // A zero byte at sp+85, or a nonzero byte at offset 25 of the entry, leads to
                    // L24 and a retry. Only a nonzero sp+85 byte followed by a zero entry byte
                    // reaches L26.
                    ctx.R0 = Memory.Read8(ctx.R4 + 25U);
                    {
                        uint before = ctx.R0;
                        ctx.R0 = (uint)((ctx.R0 - 0) & 0xFFFFFFFF);
                        ctx.N = ((int)ctx.R0 < 0);
                        ctx.Z = ctx.R0 == 0;
                        ctx.C = before >= 0;
                        ctx.V = (((before ^ 0) & (before ^ ctx.R0)) & 0x80000000U) != 0;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33863774U, true);
                        goto L26;
                    }
                }
            L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B840U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864308U);
                ctx.R0 = 650615678U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B85DU;
                Recomp.PushActiveCall(0x204B85CU);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B85CU)) return;
            L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B840U, 1, true);
                // Retry: back to L17 with R7 still 1. The loop repeats until FUN_02040428 returns
                // a negative value, FUN_0203D32C returns nonzero, or the entry passes the byte
                // checks above.
                Scheduler.Cycles += CPUTiming.JumpCycles(33863690U, true);
                goto L17;
            L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B840U, 1, true) + CPUTiming.FetchCycles(0x204B860U, 2, true);
                // Compares the entry's byte at offset 26 unsigned with 20. A value of 20 or more
                // sets C and ends the path through L13; a value below 20 continues at L27. For
                // example, 19 continues and 20 exits.
                ctx.R0 = Memory.Read8(ctx.R4 + 26U);
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 - 20) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = before >= 20;
                    ctx.V = (((before ^ 20) & (before ^ after)) & 0x80000000U) != 0;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863788U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B860U, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                    ctx.R0 = 34590188U;
                    Memory.Write16(ctx.R0+2, (ushort)ctx.R7);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864312U);
                    ctx.R0 = 4249572497U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863674U, true);
                    goto L13;
                }
            L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B860U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864316U);
                ctx.R0 = 3218000580U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B873U;
                Recomp.PushActiveCall(0x204B872U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B872U)) return;
            L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B860U, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864320U);
                // 35265480 is 60 bytes past the table base. Added to the offset from sp+12, it
                // reads the entry's halfword at offset 60 into R1.
                ctx.R2 = 35265480U;
                ctx.R1 = Loads.Word(ctx.R13 + 12U);
                // The frame buffer at sp+140 is passed in R0 to FUN_0203C8C0.
                ctx.R0 = ctx.R13 + 140U;
                ctx.R1 = Loads.Halfword(ctx.R2+ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 0x204B87FU;
                Recomp.PushActiveCall(0x204B87EU);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B87EU)) return;
            L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B860U, 1, true) + CPUTiming.FetchCycles(0x204B880U, 4, true);
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = ctx.R6;
                // Sets up the argument pair (R6, 2) for FUN_02076A8C. R4 = 2 keeps the second
                // argument for the later calls, which copy it back into R1.
                ctx.R1 = 2U;
                ctx.N = ((int)2U < 0);
                ctx.Z = 2U == 0;
                ctx.R4 = 2U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460U, true);
                ctx.R14 = 0x204B889U;
                Recomp.PushActiveCall(0x204B888U);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B888U)) return;
            L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B880U, 2, true);
                // Signed compare of the first FUN_02076A8C result with 100. A value of 100 or more
                // goes to L39, and anything below 100 leads to a second call with the same
                // arguments.
                ctx.N = ((int)(ctx.R0 - 100) < 0);
                ctx.Z = ctx.R0 == 100;
                ctx.C = ctx.R0 >= 100;
                ctx.V = (((ctx.R0 ^ 100) & (ctx.R0 ^ (ctx.R0 - 100))) & 0x80000000U) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863886U, true);
                    goto L39;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B880U, 4, true);
                // The second call's result is tested for sign at L31.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                ctx.Z = ctx.R4 == 0;
                ctx.N = ((int)ctx.R4 < 0);
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460U, true);
                ctx.R14 = 0x204B895U;
                Recomp.PushActiveCall(0x204B894U);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B894U)) return;
            L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B880U, 2, true);
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 - 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.V = (((before ^ 0) & (before ^ after)) & 0x80000000U) != 0;
                    // A non-negative second result goes to L34, and a negative one continues
                    // below. Both branches then make a third FUN_02076A8C call and pass its result
                    // through FUN_0200DFB8.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33863852U, true);
                        goto L34;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B880U, 4, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                ctx.Z = ctx.R4 == 0;
                ctx.N = ((int)ctx.R4 < 0);
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460U, true);
                ctx.R14 = 0x204B8A1U;
                Recomp.PushActiveCall(0x204B8A0U);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8A0U)) return;
            L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8A0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33611704U, true);
                ctx.R14 = 0x204B8A5U;
                Recomp.PushActiveCall(0x204B8A4U);
                Funcs.FUN_0200DFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8A4U)) return;
            L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8A0U, 4, true);
                // Negative branch: R1 = FUN_0200DFB8 result + 100, and R0 = 0 for FUN_0203D064.
                // For example, a result of 30 gives R1 = 130.
                ctx.R1 = ctx.R0;
                ctx.R0 = 0U;
                {
                    uint before = ctx.R1;
                    uint after = (uint)((ctx.R1 + 100) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (100 ^ after)) & 0x80000000U) != 0;
                    ctx.R1 = after;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33863872U, true);
                goto L37;
            L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8A0U, 4, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                ctx.Z = ctx.R4 == 0;
                ctx.N = ((int)ctx.R4 < 0);
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460U, true);
                ctx.R14 = 0x204B8B5U;
                Recomp.PushActiveCall(0x204B8B4U);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8B4U)) return;
            L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8A0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33611704U, true);
                ctx.R14 = 0x204B8B9U;
                Recomp.PushActiveCall(0x204B8B8U);
                Funcs.FUN_0200DFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8B8U)) return;
            L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8A0U, 4, true);
                // Non-negative branch: R1 = 100 - FUN_0200DFB8 result, and R0 = 0. For example, a
                // result of 30 gives R1 = 70.
                ctx.R2 = ctx.R0;
                ctx.R1 = 100U;
                ctx.R0 = 0U;
                {
                    uint before = ctx.R1;
                    uint after = (uint)((ctx.R1 - ctx.R2) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = before >= ctx.R2;
                    ctx.V = (((before ^ ctx.R2) & (before ^ after)) & 0x80000000U) != 0;
                    ctx.R1 = after;
                }
            L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8C0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33804388U, true);
                ctx.R14 = 0x204B8C5U;
                Recomp.PushActiveCall(0x204B8C4U);
                // Both branches meet here and call FUN_0203D064 with R0 = 0 and the R1 computed
                // above.
                Funcs.FUN_0203D064(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8C4U)) return;
            L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8C0U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                ctx.R0 = 34590188U;
                ctx.N = ((int)1U < 0);
                ctx.Z = 1U == 0;
                ctx.R1 = 1U;
                // Then the halfword at 34590188 + 2 is set to 1, and the path ends through L13
                // with its own R0.
                Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864324U);
                ctx.R0 = 3368680018U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863674U, true);
                goto L13;
            L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8C0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864328U);
                // A first result of 100 or more calls FUN_0203C160 with this constant.
                ctx.R0 = 1484187587U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544U, true);
                ctx.R14 = 0x204B8D5U;
                Recomp.PushActiveCall(0x204B8D4U);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8D4U)) return;
            L40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8C0U, 6, true) + CPUTiming.FetchCycles(0x204B8E0U, 4, true);
                // R4 = 0 fills the three words at sp+0, sp+4 and sp+8. Together with R2 = R3 = 0
                // and the two constants in R0 and R1, these form what FUN_02045898 finds in
                // registers and at the bottom of the frame.
                ctx.R4 = 0U;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13+4, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864332U);
                ctx.R0 = 912975380U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864336U);
                ctx.R1 = 1687883123U;
                ctx.R2 = 0U;
                ctx.Z = 0U == 0;
                ctx.N = ((int)0U < 0);
                ctx.R3 = 0U;
                Memory.Write32(ctx.R13+8, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33839256U, true);
                ctx.R14 = 0x204B8E9U;
                Recomp.PushActiveCall(0x204B8E8U);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8E8U)) return;
            L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8E0U, 2, true);
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) & 0x80000000U) != 0;
                // A zero result continues at L42. A nonzero result sets the halfword to 1 and goes
                // back to L6 for one FUN_0203C0D8 call, then to the exit with R4 = 0.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863924U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8E0U, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                    ctx.R0 = 34590188U;
                    Memory.Write16(ctx.R0+2, (ushort)ctx.R7);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864340U);
                    ctx.R0 = 795989845U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863592U, true);
                    goto L6;
                }
            L42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8E0U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864276U);
                ctx.R0 = 34590188U;
                Memory.Write16(ctx.R0+2, (ushort)ctx.R7);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864344U);
                // Leads to the state update at L43, after one FUN_0203C0D8 call with this
                // constant.
                ctx.R0 = 1337351856U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B8FFU;
                Recomp.PushActiveCall(0x204B8FEU);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B8FEU)) return;
            L43:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B8E0U, 1, true) + CPUTiming.FetchCycles(0x204B900U, 9, true);
                // Clears bits 0-3 of the state halfword and puts there the low four bits of R6,
                // the index returned by FUN_02040428. For example, 0x0000 with R6 = 5 becomes
                // 0x0005.
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R1 = 15U;
                // R4 = R7 (1), so L44 continues to L45, which sets bits 8-11.
                ctx.R4 = ctx.R7;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                // Shifting left and then right by 16 keeps bits 0-15. The mask with 15 then keeps
                // only bits 0-3.
                ctx.R1 = ctx.R6 << 16;
                ctx.R2 = ctx.R1 >> 16;
                ctx.R1 = 15U;
                ctx.R1 = ctx.R1&ctx.R2;
                ctx.R0 = ctx.R0|ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
            L44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B900U, 2, true);
                {
                    uint after = (uint)((ctx.R4 - 0) & 0xFFFFFFFF);
                    // A nonzero R4 continues at L45 and sets bits 8-11 to 1. Zero goes straight to
                    // the exit.
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = ctx.R4 >= 0;
                    ctx.V = (((ctx.R4 ^ 0) & (ctx.R4 ^ after)) & 0x80000000U) != 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33863960U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B900U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864242U, true);
                    goto L74;
                }
            L45:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B900U, 4, true);
                // Clears bits 8-11 of the state halfword with the mask 4294963455 (0xFFFFF0FF). R0
                // = 1 is the new field value.
                ctx.R1 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864348U);
                ctx.R0 = 4294963455U;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 1U;
            L46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B920U, 4, true);
                Recomp.NoteBlock(ctx, 0x204B920U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x204B920U);
                // Shared by L45 (value 1) and L59 (value 2): shifts R0 into bits 8-11 and ORs it
                // into the masked halfword. For example, 0x0005 with R0 = 1 becomes 0x0105. C
                // receives bit 24, the last bit a left shift by 8 moves out.
                ctx.C = (ctx.R0 & 0x1000000U) != 0;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33864242U, true);
                goto L74;
            L47:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B920U, 10, true);
                // Value-1 path. R1 still holds the state halfword from L1, and its low four bits
                // are the index. For example, index 3 makes R1 = 35265420 + 1794.
                ctx.R1 = ctx.R1 << 28;
                ctx.R1 >>= 28;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864288U);
                // R7 = 598 is also kept for the multiply after L49.
                ctx.R7 = 598U;
                ctx.R2 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864292U);
                ctx.R3 = 35265420U;
                ctx.R2 = (uint)((ctx.R7 * ctx.R2) & 0xFFFFFFFF);
                // FUN_02025A28 receives R0 = 13 and the entry address in R1.
                ctx.R0 = 13U;
                {
                    uint before = ctx.R3;
                    ctx.R1 = (uint)((ctx.R3 + ctx.R2) & 0xFFFFFFFF);
                    ctx.N = ((int)ctx.R1 < 0);
                    ctx.Z = ctx.R1 == 0;
                    ctx.C = ctx.R1 < before;
                    ctx.V = (((before ^ ctx.R1) & (ctx.R2 ^ ctx.R1)) & 0x80000000U) != 0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584U, true);
                ctx.R14 = 0x204B93DU;
                Recomp.PushActiveCall(0x204B93CU);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B93CU)) return;
            L48:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B920U, 2, true) + CPUTiming.FetchCycles(0x204B940U, 4, true);
                // Re-reads the halfword instead of reusing R1, and passes its low four bits in R1
                // with R0 = 2 to FUN_0203C4BC.
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = 2U;
                ctx.R1 = ctx.R1 << 28;
                {
                    ctx.C = (ctx.R1 & 0x8000000U) != 0;
                    ctx.R1 >>= 28;
                    ctx.Z = ctx.R1 == 0;
                    ctx.N = ((int)ctx.R1 < 0);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33801404U, true);
                ctx.R14 = 0x204B949U;
                Recomp.PushActiveCall(0x204B948U);
                Funcs.FUN_0203C4BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B948U)) return;
            L49:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B940U, 2, true);
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) & 0x80000000U) != 0;
                // A zero result goes to L57, which makes one FUN_0203C0D8 call, sets R6 = R4 = 0,
                // and exits. A nonzero result checks the entry below.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864098U, true);
                    goto L57;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B940U, 10, true) + CPUTiming.FetchCycles(0x204B960U, 1, true);
                ctx.R0 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864352U);
                // 35265440 is 20 bytes past the table base, so R1 becomes the entry's halfword at
                // offset 20, as in the value-0 path.
                ctx.R1 = 35265440U;
                ctx.R0 = ctx.R0 << 28;
                ctx.R0 >>= 28;
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 + 0) & 0xFFFFFFFF);
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    // Sets R4 = index, with C and V set as an add of 0 would set them. The
                    // multiply below sets N and Z and leaves R4 = index * 598.
                    ctx.R4 = after;
                }
                ctx.R4 = (uint)((ctx.R7 * ctx.R4) & 0xFFFFFFFF);
                ctx.N = ((int)ctx.R4 < 0);
                ctx.Z = ctx.R4 == 0;
                ctx.R1 = Loads.Halfword(ctx.R1+ctx.R4);
                // The index is kept at sp+16 for the FUN_0205EAEC call at L55.
                Memory.Write32(ctx.R13+16, ctx.R0);
                ctx.R0 = ctx.R13 + 240U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 0x204B963U;
                Recomp.PushActiveCall(0x204B962U);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B962U)) return;
            L50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B960U, 5, true);
                // R7 = sp+188 is the first argument to FUN_02075FE4. After adding 49 at L51, it
                // also becomes the address of the byte tested next, sp+237.
                ctx.R7 = ctx.R13 + 188U;
                {
                    uint before = ctx.R7;
                    ctx.R0 = (uint)((ctx.R7 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = ctx.R0 < before;
                    ctx.V = (((before ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000U) != 0;
                }
                ctx.R1 = ctx.R13 + 240U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732U, true);
                ctx.R14 = 0x204B96DU;
                Recomp.PushActiveCall(0x204B96CU);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B96CU)) return;
            L51:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B960U, 4, true);
                ctx.R7 = ctx.R7 + 49U;
                ctx.R0 = Memory.Read8(ctx.R7);
                {
                    uint before = ctx.R0;
                    ctx.R0 = (uint)((ctx.R0 - 0) & 0xFFFFFFFF);
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = before >= 0;
                    ctx.V = (((before ^ 0) & (before ^ ctx.R0)) & 0x80000000U) != 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864060U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B960U, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864356U);
                    // 35265445 is 25 bytes past the table base, so this reads the entry's byte at
                    // offset 25. A zero here, following a nonzero byte at sp+237, goes to L54; any
                    // other combination goes to L52.
                    ctx.R0 = 35265445U;
                    ctx.R0 = Memory.Read8(ctx.R0+ctx.R4);
                    {
                        uint before = ctx.R0;
                        ctx.R0 = (uint)((ctx.R0 - 0) & 0xFFFFFFFF);
                        ctx.N = ((int)ctx.R0 < 0);
                        ctx.Z = ctx.R0 == 0;
                        ctx.C = before >= 0;
                        ctx.V = (((before ^ 0) & (before ^ ctx.R0)) & 0x80000000U) != 0;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33864070U, true);
                        goto L54;
                    }
                }
            L52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B960U, 2, true) + CPUTiming.FetchCycles(0x204B980U, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864360U);
                ctx.R0 = 3602845450U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B983U;
                Recomp.PushActiveCall(0x204B982U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B982U)) return;
            L53:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B980U, 2, true);
                // R6 = 0 makes L59 skip the write to bits 8-11 and go to the exit.
                ctx.R6 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33864106U, true);
                goto L59;
            L54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B980U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864364U);
                ctx.R0 = 2713206684U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B98DU;
                Recomp.PushActiveCall(0x204B98CU);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B98CU)) return;
            L55:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B980U, 4, true);
                // FUN_0205EAEC gets the saved index in R0 and R6 in R1.
                ctx.R0 = Loads.Word(ctx.R13+16);
                {
                    uint before = ctx.R6;
                    uint after = (uint)((ctx.R6 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R1 = after;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33942252U, true);
                ctx.R14 = 0x204B995U;
                Recomp.PushActiveCall(0x204B994U);
                Funcs.FUN_0205EAEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B994U)) return;
            L56:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B980U, 6, true) + CPUTiming.FetchCycles(0x204B9A0U, 1, true);
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = 240U;
                // Clears bits 4-7 with mask 240 and sets that field to 1 with 16. For example,
                // 0x0103 becomes 0x0113, and L46 then turns it into 0x0213.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 16U;
                ctx.R0 = ctx.R0|ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33864106U, true);
                goto L59;
            L57:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9A0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864368U);
                ctx.R0 = 951152166U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B9A9U;
                Recomp.PushActiveCall(0x204B9A8U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9A8U)) return;
            L58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9A0U, 1, true);
                // R6 = R4, which is 0 on this path, so L59 goes straight to the exit.
                ctx.R6 = ctx.R4;
            L59:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9A0U, 2, true);
                {
                    uint after = (uint)((ctx.R6 - 0) & 0xFFFFFFFF);
                    ctx.Z = after == 0;
                    ctx.C = ctx.R6 >= 0;
                    ctx.V = (((ctx.R6 ^ 0) & (ctx.R6 ^ after)) & 0x80000000U) != 0;
                }
                // On the paths above, R6 is nonzero only after L56. In that case bits 8-11 are set
                // to 2 through L46; when R6 is zero, the halfword is left as it is.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864242U, true);
                    goto L74;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9A0U, 5, true);
                ctx.R1 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864348U);
                ctx.R0 = 4294963455U;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 2U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33863968U, true);
                goto L46;
            L60:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9A0U, 4, true);
                // Value-2 path: takes bits 4-7 of the state halfword, which is still in R1 from
                // L1. Any value other than 2 goes to L71 for one FUN_0203C0D8 call and then the
                // exit.
                ctx.R0 = ctx.R1 << 24;
                ctx.R0 >>= 28;
                {
                    uint after = (uint)((ctx.R0 - 2) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = ctx.R0 >= 2;
                    ctx.V = (((ctx.R0 ^ 2) & (ctx.R0 ^ after)) & 0x80000000U) != 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864226U, true);
                    goto L71;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 6, true);
                // R7 = 125 << 4 = 2000. FUN_02025A68 gets R0 = 12 and R1 = 2000, and R7 keeps 2000
                // for the unsigned compare at L65.
                ctx.R7 = 125U;
                ctx.R7 = ctx.R7 << 4;
                ctx.R0 = 12U;
                {
                    uint before = ctx.R7;
                    uint after = (uint)((ctx.R7 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R1 = after;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648U, true);
                ctx.R14 = 0x204B9CDU;
                Recomp.PushActiveCall(0x204B9CCU);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9CCU)) return;
            L61:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864372U);
                ctx.R0 = 1071426111U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544U, true);
                ctx.R14 = 0x204B9D3U;
                Recomp.PushActiveCall(0x204B9D2U);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9D2U)) return;
            L62:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952U, true);
                ctx.R14 = 0x204B9D7U;
                Recomp.PushActiveCall(0x204B9D6U);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9D6U)) return;
            L63:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 2, true);
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 - 2) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = before >= 2;
                    ctx.V = (((before ^ 2) & (before ^ after)) & 0x80000000U) != 0;
                }
                // A FUN_0203C2F8 result of 2 ends the path at L72 with its own R0 constant. Any
                // other result continues to L64.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864158U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864376U);
                    ctx.R0 = 3520252691U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864228U, true);
                    goto L72;
                }
            L64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9C0U, 1, true) + CPUTiming.FetchCycles(0x204B9E0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34035764U, true);
                ctx.R14 = 0x204B9E3U;
                Recomp.PushActiveCall(0x204B9E2U);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9E2U)) return;
            L65:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9E0U, 2, true);
                {
                    uint before = ctx.R0;
                    uint after = (uint)((ctx.R0 - ctx.R7) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = before >= ctx.R7;
                    ctx.V = (((before ^ ctx.R7) & (before ^ after)) & 0x80000000U) != 0;
                }
                // Unsigned compare: FUN_02075834 results of 2000 or more continue to L66, and
                // smaller ones end through L72. For example, 1999 ends and 2000 continues.
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864170U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9E0U, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864380U);
                    ctx.R0 = 1097717378U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864228U, true);
                    goto L72;
                }
            L66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9E0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864384U);
                // 4294965296 equals -2000 as a signed 32-bit value. It is passed in R0 to
                // FUN_02075840.
                ctx.R0 = 4294965296U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34035776U, true);
                ctx.R14 = 0x204B9F1U;
                Recomp.PushActiveCall(0x204B9F0U);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9F0U)) return;
            L67:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9E0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864388U);
                ctx.R0 = 2799041413U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204B9F7U;
                Recomp.PushActiveCall(0x204B9F6U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B9F6U)) return;
            L68:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204B9E0U, 5, true) + CPUTiming.FetchCycles(0x204BA00U, 8, true);
                ctx.R1 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864292U);
                // Recomputes the entry address from the low four bits of the state halfword. For
                // example, index 4 gives 35265420 + 2392.
                ctx.R0 = 35265420U;
                ctx.R1 = ctx.R1 << 28;
                ctx.R2 = ctx.R1 >> 28;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864288U);
                ctx.R1 = 598U;
                ctx.R1 = (uint)((ctx.R2 * ctx.R1) & 0xFFFFFFFF);
                ctx.R0 = (uint)((ctx.R0 + ctx.R1) & 0xFFFFFFFF);
                // Writes the low byte of R6 to offset 25 of the entry, the same byte the other two
                // paths test.
                Memory.Write8(ctx.R0+25, (byte)ctx.R6);
                ctx.R0 = ctx.R0 + 20U;
                // FUN_020772E4 gets entry + 20, R6, and R4 in R0, R1 and R2.
                ctx.R1 = ctx.R6;
                {
                    uint before = ctx.R4;
                    uint after = (uint)((ctx.R4 + 0) & 0xFFFFFFFF);
                    ctx.N = ((int)after < 0);
                    ctx.Z = after == 0;
                    ctx.C = after < before;
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R2 = after;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34042596U, true);
                ctx.R14 = 0x204BA11U;
                Recomp.PushActiveCall(0x204BA10U);
                Funcs.FUN_020772E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA10U)) return;
            L69:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA00U, 6, true);
                // FUN_0205EAEC gets the index re-read from the halfword in R0 and R4 in R1.
                ctx.R0 = Loads.Halfword(ctx.R5);
                {
                    uint before = ctx.R4;
                    uint after = (uint)((ctx.R4 + 0) & 0xFFFFFFFF);
                    ctx.V = (((before ^ after) & (0 ^ after)) & 0x80000000U) != 0;
                    ctx.R1 = after;
                }
                ctx.R0 = ctx.R0 << 28;
                {
                    ctx.C = (ctx.R0 & 0x8000000U) != 0;
                    ctx.R0 >>= 28;
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33942252U, true);
                ctx.R14 = 0x204BA1DU;
                Recomp.PushActiveCall(0x204BA1CU);
                Funcs.FUN_0205EAEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA1CU)) return;
            L70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA00U, 2, true) + CPUTiming.FetchCycles(0x204BA20U, 1, true);
                // Stores the low 16 bits of R4 into the state halfword; on this path this method
                // last set R4 to 0, at L1. Then R4 = R6, so L73 clears the halfword again when R6
                // is nonzero.
                Memory.Write16(ctx.R5, (ushort)ctx.R4);
                ctx.R4 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33864232U, true);
                goto L73;
            L71:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864392U);
                ctx.R0 = 1222351529U;
            L72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408U, true);
                ctx.R14 = 0x204BA29U;
                Recomp.PushActiveCall(0x204BA28U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA28U)) return;
            L73:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 2, true);
                {
                    uint after = (uint)((ctx.R4 - 0) & 0xFFFFFFFF);
                    // A nonzero R4 writes 0 to the state halfword, reloading its address from the
                    // same constant that R5 holds. Zero leaves the halfword as it is.
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = ctx.R4 >= 0;
                    ctx.V = (((ctx.R4 ^ 0) & (ctx.R4 ^ after)) & 0x80000000U) != 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864242U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33864272U);
                    ctx.R0 = 35256252U;
                    ctx.R1 = 0U;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                }
            L74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 3, true);
                ctx.N = ((int)0U < 0);
                ctx.Z = 0U == 0;
                // The exit sequence shared by every path. FUN_0205C7B4 is called with R0 = 0,
                // matching the call with 1 at L0.
                ctx.R0 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236U, true);
                ctx.R14 = 0x204BA39U;
                Recomp.PushActiveCall(0x204BA38U);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA38U)) return;
            L75:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 3, true);
                ctx.N = ((int)0U < 0);
                ctx.Z = 0U == 0;
                // FUN_0205C264 is called with R0 = 0.
                ctx.R0 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33931876U, true);
                ctx.R14 = 0x204BA3FU;
                Recomp.PushActiveCall(0x204BA3EU);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA3EU)) return;
            L76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204BA20U, 1, true) + CPUTiming.FetchCycles(0x204BA40U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33864396U);
                // R1 = the word at offset 80 from a fixed address, and R0 = the incoming R0 saved
                // at sp+24.
                ctx.R1 = 34809040U;
                ctx.R0 = Loads.Word(ctx.R13+24);
                ctx.R1 = Loads.Word(ctx.R1+80);
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344U, true);
                ctx.R14 = 0x204BA49U;
                Recomp.PushActiveCall(0x204BA48U);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204BA48U)) return;
            L77:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x204BA40U, 3, true);
                ctx.N = ((int)1U < 0);
                ctx.Z = 1U == 0;
                // The return value is 1 in R0, with N and Z set as a move of 1 would set them.
                ctx.R0 = 1U;
                // Releases the 256-byte local frame, so SP points at the six saved words again.
                ctx.R13 = ctx.R13 + 256U;
                {
                    uint pop_ea = ctx.R13;
                    // Restores R3-R7 in push order and reads the saved R14 slot as the new PC.
                    ctx.R3 = Memory.Read32(pop_ea);
                    ctx.R4 = Memory.Read32(pop_ea+4);
                    ctx.R5 = Memory.Read32(pop_ea+8);
                    ctx.R6 = Memory.Read32(pop_ea+12);
                    ctx.R7 = Memory.Read32(pop_ea+16);
                    uint new_pc = Memory.Read32(pop_ea+20);
                    // Subtracts the amount SequentialSaving returns for a six-word load, matching
                    // the prologue's store.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_ea, 6, false);
                    // SP is back at its entry value: 0x18 for the six words plus the 0x100
                    // released above.
                    ctx.R13 = ctx.R13 + 0x18U;
                    // The branch is charged with Thumb state taken from bit 0 of the popped PC.
                    Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
                    // A popped PC equal to the saved return address is a plain return: the switch
                    // is skipped and only the CPSR update runs. A different address is dispatched
                    // below.
                    if ((new_pc & ~1U) != saved_call_ra) {
                        // An address inside this method that starts a labelled block continues at
                        // that block, using the registers and SP just restored.
                        switch (new_pc & ~1U) {
                            case 0x204B794U: goto L2;
                            case 0x204B79AU: goto L3;
                            case 0x204B79CU: goto L4;
                            case 0x204B7A8U: goto L6;
                            case 0x204B7AEU: goto L8;
                            case 0x204B7B0U: goto L9;
                            case 0x204B7E8U: goto L12;
                            case 0x204B7FAU: goto L13;
                            case 0x204B802U: goto L15;
                            case 0x204B80AU: goto L17;
                            case 0x204B81CU: goto L19;
                            case 0x204B82CU: goto L21;
                            case 0x204B856U: goto L24;
                            case 0x204B85EU: goto L26;
                            case 0x204B86CU: goto L27;
                            case 0x204B8ACU: goto L34;
                            case 0x204B8C0U: goto L37;
                            case 0x204B8CEU: goto L39;
                            case 0x204B8F4U: goto L42;
                            case 0x204B912U: goto L44;
                            case 0x204B918U: goto L45;
                            case 0x204B920U: goto L46;
                            case 0x204B928U: goto L47;
                            case 0x204B97CU: goto L52;
                            case 0x204B986U: goto L54;
                            case 0x204B9A2U: goto L57;
                            case 0x204B9AAU: goto L59;
                            case 0x204B9B8U: goto L60;
                            case 0x204B9DEU: goto L64;
                            case 0x204B9EAU: goto L66;
                            case 0x204BA22U: goto L71;
                            case 0x204BA24U: goto L72;
                            case 0x204BA28U: goto L73;
                            case 0x204BA32U: goto L74;
                            default: {
                                // Any other address from 0x204B766 to 0x204BACF has no block to go
                                // to, so JumpError is thrown. Below that range the unsigned
                                // subtraction wraps to a large number: 0x204B700 gives 0xFFFFFF9A,
                                // which is not below 0x36A, so execution goes on to IndirectJump.
                                if ((new_pc & ~1U) - 0x204B766U < 0x36AU) throw Recomp.JumpError("FUN_0204B764", 0x204BA4CU, new_pc);
                                // R14 is read before IndirectJump, which receives ctx. TailJump
                                // therefore gets the value R14 held before that jump.
                                uint sra = ctx.R14;
                                Recomp.IndirectJump(ctx, new_pc);
                                // TailJump gets that R14 and the return address saved at entry.
                                Recomp.TailJump(ctx, sra, saved_call_ra);
                                break;
                            }
                        }
                    }
                    // Set the CPSR T bit (bit 5, cleared by the mask 0xFFFFFFDF) from bit 0 of the
                    // popped PC, so the processor state matches the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((new_pc & 1) << 5), 0xFF);
                }
            }
        }
    }
}
