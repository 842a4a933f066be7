/*
 * Runs one guest routine on the emulated CPU state in ctx, charging cycles to the shared Scheduler
 * and reading and writing guest memory through Memory and Loads. It saves R1–R7 and R14 in a
 * 32-byte frame on the guest stack and keeps the incoming R0 in the frame's lowest slot. It then
 * reads an index word at a fixed base + 100 and works on the 176-byte record that index selects:
 * depending on field tests, it unlinks the record from a chain held in two byte fields, walks and
 * resets a linked run of records, scans records 7 to 16, or dispatches through a halfword offset
 * table, calling other Funcs routines with arguments in R0–R3. Every call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and each point after a call can
 * be re-entered through the pending-resume dispatch at the top. Both exits pop the frame and
 * either return to the caller's address, or treat a different popped address as a jump to a local
 * label or to IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs come from ctx registers and guest memory. On return, R1–R7 are reloaded
            /// from the frame, so R1 receives the incoming R0 stored at the frame's base, and R0
            /// holds whatever the last load or call left there.
            /// </summary>
            public static void FUN_02089F90(RecompContext ctx)
            {
                // Reports entry before anything else, so it also runs when the resume dispatch
                // below skips the prologue.
                Recomp.NoteEntry(34119568u);
                // This is the caller's return address with bit 0 cleared. Both exits compare the
                // popped return address against it to tell an ordinary return from a jump
                // elsewhere.
                uint reserved = ctx.R14 & 4294967294u;
                // When a resume is pending, control jumps straight to a label and skips the
                // prologue, so the frame already at R13 is used as it stands.
                if (Recomp.HasPendingResume)
                {
                    // Each address is tried in order, and the first one TakePendingResume accepts
                    // picks the label. They are the same addresses used below as branch targets
                    // and as TryResumeAt arguments.
                    if (Recomp.TakePendingResume(34119592u)) goto L0;
                    if (Recomp.TakePendingResume(34119598u)) goto L1;
                    if (Recomp.TakePendingResume(34119624u)) goto L2;
                    if (Recomp.TakePendingResume(34119626u)) goto L3;
                    if (Recomp.TakePendingResume(34119638u)) goto L4;
                    if (Recomp.TakePendingResume(34119640u)) goto L5;
                    if (Recomp.TakePendingResume(34119674u)) goto L6;
                    if (Recomp.TakePendingResume(34119724u)) goto L7;
                    if (Recomp.TakePendingResume(34119742u)) goto L8;
                    if (Recomp.TakePendingResume(34119750u)) goto L9;
                    if (Recomp.TakePendingResume(34119764u)) goto L10;
                    if (Recomp.TakePendingResume(34119778u)) goto L11;
                    if (Recomp.TakePendingResume(34119794u)) goto L12;
                    if (Recomp.TakePendingResume(34119822u)) goto L13;
                    if (Recomp.TakePendingResume(34119828u)) goto L14;
                    if (Recomp.TakePendingResume(34119872u)) goto L15;
                    if (Recomp.TakePendingResume(34119880u)) goto L16;
                    if (Recomp.TakePendingResume(34119888u)) goto L17;
                    if (Recomp.TakePendingResume(34119918u)) goto L18;
                    if (Recomp.TakePendingResume(34119920u)) goto L19;
                    if (Recomp.TakePendingResume(34119950u)) goto L20;
                    if (Recomp.TakePendingResume(34119956u)) goto L21;
                    if (Recomp.TakePendingResume(34119962u)) goto L22;
                    if (Recomp.TakePendingResume(34119966u)) goto L23;
                    if (Recomp.TakePendingResume(34119968u)) goto L24;
                    if (Recomp.TakePendingResume(34119974u)) goto L25;
                    if (Recomp.TakePendingResume(34119982u)) goto L26;
                    if (Recomp.TakePendingResume(34119990u)) goto L27;
                    if (Recomp.TakePendingResume(34120040u)) goto L28;
                    if (Recomp.TakePendingResume(34120044u)) goto L29;
                    if (Recomp.TakePendingResume(34120056u)) goto L30;
                    if (Recomp.TakePendingResume(34120076u)) goto L31;
                    if (Recomp.TakePendingResume(34120104u)) goto L32;
                }
                // Charges the fetch cost of the prologue before it runs. NoteBlock and the event
                // check then let the scheduler service events whenever the accumulated Cycles
                // reach NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34119552u, 8, true) + CPUTiming.FetchCycles(34119584u, 3, true);
                Recomp.NoteBlock(ctx, 34119568u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119568u);
                // Builds the frame with R1–R7 and then R14 at increasing offsets from the new
                // stack pointer. All stores are addressed from the local r13_1, so the layout does
                // not depend on when R13 itself is updated.
                uint r13_0 = ctx.R13;
                uint r13_1 = r13_0 - 32u;
                Memory.Write32(r13_1, ctx.R1);
                Memory.Write32(r13_1 + 4u, ctx.R2);
                Memory.Write32(r13_1 + 8u, ctx.R3);
                Memory.Write32(r13_1 + 12u, ctx.R4);
                Memory.Write32(r13_1 + 16u, ctx.R5);
                Memory.Write32(r13_1 + 20u, ctx.R6);
                Memory.Write32(r13_1 + 24u, ctx.R7);
                Memory.Write32(r13_1 + 28u, ctx.R14);
                // The cost of the eight stores is adjusted by SequentialSaving after they are
                // made.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 8, true);
                ctx.R13 = r13_0 - 32u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120108u);
                // R4 keeps this base on most paths. The word at base+100 is the record index,
                // reloaded before each group of record accesses, and base+48 is compared against
                // call results at L29 and L30.
                ctx.R4 = 35282072u;
                // Overwrites the slot that just received R1, so the lowest frame word now holds
                // the incoming R0. Later steps load it back as a pointer and write a halfword at
                // its +20, and the pop at exit loads it into R1.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                // 176 is the record stride: record n starts n*176 bytes past a table base, so
                // index 3 gives offset 528.
                ctx.R5 = 176u;
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120112u);
                ctx.R0 = 35282709u;
                uint r1_0 = ctx.R5 * ctx.R1;
                ctx.R1 = r1_0;
                // Reads the byte 45 bytes into the current record (35282709 is 35282664 + 45, the
                // table base loaded later). If it equals 8, nothing else is done and the method
                // goes straight to the exit at L32.
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                uint r0_0 = ctx.R0;
                uint i1 = 8u;
                uint i0 = r0_0 - i1;
                // Flags follow a compare: N is the sign of the difference, Z marks equality, C
                // means no borrow (unsigned r0_0 >= 8), and V marks signed overflow. Only Z is
                // tested here.
                ctx.N = (int)i0 < 0;
                ctx.Z = i0 == 0u;
                ctx.C = r0_0 >= i1;
                ctx.V = (int)((r0_0 ^ i1) & (r0_0 ^ i0)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119592u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34119584u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120104u, true);
                    goto L32;
                }
                // FUN_02087190 is called with R0 = 100 as its only set argument, and its R0 result
                // is compared below.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119584u, 3, true);
                uint r0_1 = 100u;
                ctx.N = (int)r0_1 < 0;
                ctx.Z = r0_1 == 0u;
                ctx.R0 = r0_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                // The return address in R14 is the resume point plus one. Its set low bit is the
                // bit that the exit code copies into CPSR bit 5.
                ctx.R14 = 34119599u;
                Recomp.PushActiveCall(34119598u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this point does not accept the resume, the
                // method returns at once, leaving its frame on the guest stack. Otherwise it
                // carries on at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119598u)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119584u, 9, true);
                // R7 holds the index until L12, and R2 becomes index*176, the byte offset used for
                // this record's fields up to L19.
                ctx.R7 = Loads.Word(ctx.R4 + 100u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120116u);
                ctx.R1 = 35282828u;
                ctx.R2 = ctx.R7;
                uint r2_0 = ctx.R5 * ctx.R2;
                ctx.R2 = r2_0;
                // Loads the halfword at record offset 164 (35282828 = 35282664 + 164) and keeps
                // only its low 7 bits in R3. R1 keeps the full halfword for the bit-7 test at L3.
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                ctx.R3 = 127u;
                ctx.R3 = ctx.R3 & ctx.R1;
                uint r0_2 = ctx.R0;
                uint r3_0 = ctx.R3;
                // Signed compare of the FUN_02087190 result against those 7 bits. N == V means R0
                // >= R3, which leads through L2 to the table dispatch at L19. For example, R0 = 40
                // with a field of 50 takes the else branch.
                uint i3 = r0_2 - r3_0;
                ctx.N = (int)i3 < 0;
                ctx.V = (int)((r0_2 ^ r3_0) & (r0_2 ^ i3)) < 0;
                uint r14_0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119624u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34120120u);
                    // Loads the halfword at record offset 162. A nonzero value continues at L3,
                    // while zero falls through to L2 just like the >= case. r14_0 is only a
                    // scratch copy here.
                    ctx.R0 = 35282826u;
                    ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R2);
                    r14_0 = ctx.R0;
                    ctx.Z = r14_0 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34119626u, true);
                        goto L3;
                    }
                }
                // L2 only forwards to L19, which needs R2 to still hold index*176 from L1.
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34119920u, true);
                goto L19;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 3, true);
                // Tests bit 7 of the offset-164 halfword. If it is clear, control goes to L5 to
                // detach the record; if it is set, FUN_02087700 is called with the index and
                // control then skips to L12.
                ctx.R0 = 128u;
                uint r0_3 = ctx.R0 & ctx.R1;
                ctx.Z = r0_3 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119640u, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 3, true);
                // Adding zero copies R7 into R0 while setting all four flags, as a flag-setting
                // move does. The same pattern recurs before several other calls.
                uint r0_4 = ctx.R7;
                uint i4 = 0u;
                uint r0_5 = r0_4 + i4;
                ctx.N = (int)r0_5 < 0;
                ctx.Z = r0_5 == 0u;
                ctx.C = r0_5 < r0_4;
                ctx.V = (int)((r0_4 ^ r0_5) & (i4 ^ r0_5)) < 0;
                ctx.R0 = r0_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(34109184u, true);
                ctx.R14 = 34119639u;
                Recomp.PushActiveCall(34119638u);
                Funcs.FUN_02087700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119638u)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34119794u, true);
                goto L12;
                // Clears bit 0 of the word at record offset 8 and stores 1 in the byte at offset
                // 6. It then reads the byte at offset 170 into R0 and the byte at offset 169 into
                // R5.
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119616u, 4, true) + CPUTiming.FetchCycles(34119648u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120124u);
                ctx.R3 = 35282672u;
                ctx.R0 = 1u;
                ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120128u);
                ctx.R0 = 35282670u;
                ctx.R1 = 1u;
                Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120132u);
                ctx.R0 = 35282834u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120136u);
                ctx.R1 = 35282833u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                ctx.R5 = Memory.Read8(ctx.R1 + ctx.R2);
                uint r0_6 = ctx.R0;
                // A nonzero offset-170 byte, or both bytes zero, sends control to L9. Only R0 == 0
                // with R5 != 0 enters the walk at L6.
                ctx.Z = r0_6 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119750u, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119648u, 2, true);
                uint r2_1 = ctx.R5;
                ctx.Z = r2_1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119750u, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119648u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120140u);
                // R6 holds the table base for the walk. Every record field address in this method
                // is an offset from this same value.
                ctx.R6 = 35282664u;
                // Walks a run of records linked by the offset-169 byte, starting at record R5. For
                // each record it parks the next link at R13+4, zeroes bytes 169 and 170, writes 17
                // to the halfword at 162 and 0 to the halfword at 166, and then calls FUN_02098ABC
                // and FUN_02089ECC.
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119648u, 3, true) + CPUTiming.FetchCycles(34119680u, 16, true) + CPUTiming.FetchCycles(34119712u, 6, true);
                // NoteBlock and the event check run on every pass, so events can still fire during
                // a long chain.
                Recomp.NoteBlock(ctx, 34119674u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119674u);
                ctx.R0 = 176u;
                ctx.R4 = ctx.R5;
                uint r4_0 = ctx.R0 * ctx.R4;
                ctx.R4 = r4_0;
                ctx.R0 = ctx.R6 + ctx.R4;
                ctx.R0 = ctx.R0 + 169u;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R1 = ctx.R6 + ctx.R4;
                ctx.R1 = ctx.R1 + 169u;
                // The next link is parked on the stack because R0 is reused for arguments. It
                // overwrites the frame slot that held R2, so the exit restores this byte into R2.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                ctx.R1 = ctx.R6 + ctx.R4;
                ctx.R1 = ctx.R1 + 170u;
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                ctx.R1 = ctx.R6 + ctx.R4;
                ctx.R1 = ctx.R1 + 162u;
                ctx.R0 = 17u;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R1 = ctx.R6 + ctx.R4;
                uint r1_1 = ctx.R1;
                uint r1_2 = 166u;
                uint r1_3 = r1_1 + r1_2;
                ctx.C = r1_3 < r1_1;
                ctx.V = (int)((r1_1 ^ r1_3) & (r1_2 ^ r1_3)) < 0;
                ctx.R1 = r1_3;
                uint r0_7 = 0u;
                ctx.N = (int)r0_7 < 0;
                ctx.Z = r0_7 == 0u;
                ctx.R0 = r0_7;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // R0 gets the byte at offset 0 of the record, the argument to FUN_02098ABC.
                ctx.R0 = Memory.Read8(ctx.R6 + ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34179772u, true);
                ctx.R14 = 34119725u;
                Recomp.PushActiveCall(34119724u);
                Funcs.FUN_02098ABC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119724u)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119712u, 9, true);
                // The offset-162 and offset-166 halfwords are read back after the call, so
                // FUN_02089ECC receives what is in memory at that moment, with R0 = the record
                // number.
                ctx.R1 = ctx.R6 + ctx.R4;
                ctx.R2 = ctx.R6 + ctx.R4;
                ctx.R1 = ctx.R1 + 162u;
                ctx.R2 = ctx.R2 + 166u;
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R2 = Loads.Halfword(ctx.R2);
                uint r5_0 = ctx.R5;
                uint r0_8 = 0u;
                uint r0_9 = r5_0 + r0_8;
                ctx.N = (int)r0_9 < 0;
                ctx.Z = r0_9 == 0u;
                ctx.C = r0_9 < r5_0;
                ctx.V = (int)((r5_0 ^ r0_9) & (r0_8 ^ r0_9)) < 0;
                ctx.R0 = r0_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34119372u, true);
                ctx.R14 = 34119743u;
                Recomp.PushActiveCall(34119742u);
                Funcs.FUN_02089ECC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119742u)) return;
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119712u, 1, true) + CPUTiming.FetchCycles(34119744u, 2, true);
                // Reloads the parked link: nonzero repeats L6 with that record, and zero ends the
                // walk at L11. Example: if the current record links to 5, record 5 to 9 and record
                // 9 to 0, records 5 and 9 are processed.
                ctx.R5 = Loads.Word(ctx.R13 + 4u);
                uint r5_1 = ctx.R5;
                ctx.Z = r5_1 == 0u;
                ctx.R0 = r5_1;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119674u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119744u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34119778u, true);
                goto L11;
                // Cross-links the current record's neighbors. With A in its offset-170 byte and B
                // in its offset-169 byte, record A's offset-169 byte becomes B when A != 0. At
                // L10, record B's offset-170 byte becomes A when B != 0. For A = 3 and B = 5,
                // record 3 then holds 5 and record 5 holds 3.
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119744u, 2, true);
                uint r0_10 = ctx.R0;
                ctx.Z = r0_10 == 0u;
                uint r1_4;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119764u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34119744u, 5, true);
                    ctx.R1 = 176u;
                    ctx.R2 = ctx.R0;
                    r1_4 = ctx.R1 * ctx.R2;
                    ctx.R2 = r1_4;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34120136u);
                    ctx.R1 = 35282833u;
                    Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R5);
                }
                // A zero R5 skips the write, so with no record in the offset-169 byte only record
                // A is changed.
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119744u, 2, true);
                uint r5_2 = ctx.R5;
                ctx.Z = r5_2 == 0u;
                uint r2_2;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119778u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34119744u, 4, true) + CPUTiming.FetchCycles(34119776u, 1, true);
                    ctx.R1 = 176u;
                    ctx.R2 = ctx.R5;
                    r2_2 = ctx.R1 * ctx.R2;
                    ctx.R2 = r2_2;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34120132u);
                    ctx.R1 = 35282834u;
                    Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R0);
                }
                // Clears both link bytes of the current record (index in R7). Both the cross-link
                // path and the walk end here.
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119776u, 8, true);
                ctx.R0 = 176u;
                ctx.R2 = ctx.R7;
                uint r2_3 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120132u);
                ctx.R0 = 35282834u;
                ctx.R1 = 0u;
                Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120136u);
                ctx.R0 = 35282833u;
                Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
                // Reloads the index into R0 and sets R7 back to the base, so from here R7 no
                // longer holds the index. R3 becomes index*176 for the field reads that follow.
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119776u, 7, true) + CPUTiming.FetchCycles(34119808u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120108u);
                ctx.R7 = 35282072u;
                ctx.R1 = 176u;
                ctx.R0 = Loads.Word(ctx.R7 + 100u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120144u);
                // 518 is compared with the halfword at record offset 162. An equal value takes the
                // FUN_02087204 call and the scan over records 7–16; any other value calls
                // FUN_02089ECC directly at L16.
                ctx.R2 = 518u;
                ctx.R3 = ctx.R0;
                uint r1_5 = ctx.R1 * ctx.R3;
                ctx.R3 = r1_5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120120u);
                ctx.R1 = 35282826u;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R3);
                uint r1_6 = ctx.R1;
                uint r1_7 = ctx.R2;
                uint r6_0 = r1_6 - r1_7;
                ctx.N = (int)r6_0 < 0;
                ctx.Z = r6_0 == 0u;
                ctx.C = r1_6 >= r1_7;
                ctx.V = (int)((r1_6 ^ r1_7) & (r1_6 ^ r6_0)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119880u, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119808u, 4, true);
                // FUN_02087204 receives R0 = the index still in R0, R1 = 0 and R2 = 24.
                ctx.R1 = 0u;
                uint r2_4 = 24u;
                ctx.N = (int)r2_4 < 0;
                ctx.Z = r2_4 == 0u;
                ctx.R2 = r2_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908u, true);
                ctx.R14 = 34119823u;
                Recomp.PushActiveCall(34119822u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119822u)) return;
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119808u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120140u);
                // R4 becomes the table base and R5 the counter. The loop covers records 7 through
                // 16, ten passes, and stops once R5 reaches 17.
                ctx.R4 = 35282664u;
                ctx.R5 = 7u;
                ctx.R6 = 0u;
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119808u, 6, true);
                Recomp.NoteBlock(ctx, 34119828u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119828u);
                ctx.R0 = 176u;
                uint r5_3 = ctx.R5 * ctx.R0;
                ctx.R0 = r5_3;
                // R0 points at record R5. Only records whose byte at offset 6 is nonzero and whose
                // word at offset 8 has bit 23 set (2 << 22) are handled.
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Memory.Read8(ctx.R0 + 6u);
                uint r1_8 = ctx.R1;
                ctx.Z = r1_8 == 0u;
                uint r0_11, r1_9, r2_5, r1_10, r1_11;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119872u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34119840u, 5, true);
                    ctx.R1 = 2u;
                    ctx.R2 = Loads.Word(ctx.R0 + 8u);
                    ctx.R1 = ctx.R1 << 22;
                    r0_11 = ctx.R1 & ctx.R2;
                    ctx.Z = r0_11 == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34119872u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34119840u, 11, true);
                        ctx.R2 = Loads.Word(ctx.R7 + 100u);
                        ctx.R1 = 176u;
                        r1_9 = ctx.R2 * ctx.R1;
                        ctx.R1 = r1_9;
                        ctx.R1 = ctx.R4 + ctx.R1;
                        // Writes 0 over the whole offset-8 word, not only bit 23. FUN_02089ECC is
                        // then called with R0 = record number, R1 = the offset-162 halfword of the
                        // current-index record, and R2 = 0.
                        Memory.Write32(ctx.R0 + 8u, ctx.R6);
                        ctx.R1 = ctx.R1 + 162u;
                        ctx.R1 = Loads.Halfword(ctx.R1);
                        ctx.R0 = ctx.R5;
                        r2_5 = ctx.R6;
                        uint i10 = 0u;
                        r1_10 = r2_5 + i10;
                        ctx.N = (int)r1_10 < 0;
                        ctx.Z = r1_10 == 0u;
                        ctx.C = r1_10 < r2_5;
                        ctx.V = (int)((r2_5 ^ r1_10) & (i10 ^ r1_10)) < 0;
                        ctx.R2 = r1_10;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34119372u, true);
                        ctx.R14 = 34119873u;
                        Recomp.PushActiveCall(34119872u);
                        Funcs.FUN_02089ECC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119872u)) return;
                    }
                }
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119872u, 3, true);
                // Signed loop test: N != V means R5 < 17, so control branches back to L14 while
                // the counter is 16 or less.
                ctx.R5 = ctx.R5 + 1u;
                uint r5_4 = ctx.R5;
                uint r1_12 = 17u;
                uint i11 = r5_4 - r1_12;
                ctx.N = (int)i11 < 0;
                ctx.V = (int)((r5_4 ^ r1_12) & (r5_4 ^ i11)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34119828u, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119872u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34119888u, true);
                goto L17;
                // Calls FUN_02089ECC with R0 = index, R1 = the offset-162 halfword already loaded,
                // and R2 = the offset-166 halfword of the same record.
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119872u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120148u);
                ctx.R2 = 35282830u;
                ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(34119372u, true);
                ctx.R14 = 34119889u;
                Recomp.PushActiveCall(34119888u);
                Funcs.FUN_02089ECC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119888u)) return;
                // Tests bit 0 of the record's offset-8 word. If it is clear, the method exits at
                // L32. Otherwise it stores R2's value 1 as a halfword at offset 20 of the saved
                // incoming-R0 pointer, then calls FUN_0208951C with the index.
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119872u, 8, true) + CPUTiming.FetchCycles(34119904u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120108u);
                ctx.R1 = 35282072u;
                ctx.R0 = 176u;
                ctx.R2 = Loads.Word(ctx.R1 + 100u);
                uint r2_6 = ctx.R2;
                uint r0_12 = 0u;
                uint r2_7 = r2_6 + r0_12;
                ctx.C = r2_7 < r2_6;
                ctx.V = (int)((r2_6 ^ r2_7) & (r0_12 ^ r2_7)) < 0;
                ctx.R3 = r2_7;
                uint r3_1 = ctx.R0 * ctx.R3;
                ctx.R3 = r3_1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120124u);
                ctx.R0 = 35282672u;
                ctx.R2 = 1u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
                uint r0_13 = ctx.R0 & ctx.R2;
                ctx.N = (int)r0_13 < 0;
                ctx.Z = r0_13 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120104u, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119904u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R2);
                ctx.R0 = Loads.Word(ctx.R1 + 100u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34116892u, true);
                ctx.R14 = 34119919u;
                Recomp.PushActiveCall(34119918u);
                Funcs.FUN_0208951C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119918u)) return;
                // Pops the prologue's frame. R1 gets the incoming R0 from the lowest slot, R2 gets
                // whatever was last stored at R13+4, and R13 returns to its entry value.
                L18:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34119904u, 1, true);
                uint r13_2 = ctx.R13;
                uint r13_3 = r13_2;
                ctx.R1 = Memory.Read32(r13_3);
                ctx.R2 = Memory.Read32(r13_3 + 4u);
                ctx.R3 = Memory.Read32(r13_3 + 8u);
                ctx.R4 = Memory.Read32(r13_3 + 12u);
                ctx.R5 = Memory.Read32(r13_3 + 16u);
                ctx.R6 = Memory.Read32(r13_3 + 20u);
                ctx.R7 = Memory.Read32(r13_3 + 24u);
                uint r14_1 = Memory.Read32(r13_3 + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 8, false);
                ctx.R13 = r13_2 + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0u);
                // A popped address other than the caller's is treated as a jump. Addresses of
                // labels in this method continue there, other addresses inside the method's range
                // raise JumpError, and anything else goes to IndirectJump followed by TailJump
                // with the caller's address.
                if ((r14_1 & 4294967294u) != reserved)
                {
                    r14_0 = r14_1 & 4294967294u;
                    switch (r14_0)
                    {
                        case 34119592u:
                            goto L0;
                        case 34119624u:
                            goto L2;
                        case 34119626u:
                            goto L3;
                        case 34119640u:
                            goto L5;
                        case 34119674u:
                            goto L6;
                        case 34119750u:
                            goto L9;
                        case 34119764u:
                            goto L10;
                        case 34119778u:
                            goto L11;
                        case 34119794u:
                            goto L12;
                        case 34119828u:
                            goto L14;
                        case 34119872u:
                            goto L15;
                        case 34119880u:
                            goto L16;
                        case 34119888u:
                            goto L17;
                        case 34119920u:
                            goto L19;
                        case 34119950u:
                            goto L20;
                        case 34119962u:
                            goto L22;
                        case 34119968u:
                            goto L24;
                        case 34119982u:
                            goto L26;
                        case 34120076u:
                            goto L31;
                        case 34120104u:
                            goto L32;
                    }
                    // Unsigned range test: subtracting the start and comparing with 598 accepts
                    // 34119570 through 34120167 in one compare, because lower addresses wrap to
                    // large values.
                    if ((r14_1 & 4294967294u) - 34119570u < 598u) throw Recomp.JumpError("FUN_02089F90", 34119918u, r14_1);
                    uint r14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    // After TailJump, control falls through to the CPSR update below using the
                    // same popped address.
                    Recomp.TailJump(ctx, r14_2, reserved);
                }
                // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~32u | ((r14_1 & 1u) << 5), 255);
                return;
                // Reads the byte at record offset 13, with R2 still index*176 from L1. Values
                // above 4 go to L31, and values 0 to 4 go through a halfword offset table.
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119904u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120152u);
                ctx.R0 = 35282677u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                uint r0_14 = ctx.R0;
                uint r1_13 = 4u;
                // C && !Z is an unsigned "higher than" test, so R0 = 5..255 leave here while 4
                // stays on the table path.
                uint r0_15 = r0_14 - r1_13;
                ctx.Z = r0_15 == 0u;
                ctx.C = r0_14 >= r1_13;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120076u, true);
                    goto L31;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119904u, 4, true) + CPUTiming.FetchCycles(34119936u, 2, true);
                uint r0_16 = ctx.R0;
                uint r0_17 = ctx.R0;
                // Doubling the byte indexes halfword entries: the entry for value v is read at
                // 34119934 + 2v + 6, so v = 2 reads at 34119944.
                uint r0_18 = r0_16 + r0_17;
                ctx.V = (int)((r0_16 ^ r0_18) & (r0_17 ^ r0_18)) < 0;
                ctx.R0 = r0_18;
                ctx.R0 = ctx.R0 + 34119934u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
                // Shifting left and then arithmetically right by 16 sign-extends the entry, and C
                // takes bit 15, the last bit shifted out.
                ctx.R0 = ctx.R0 << 16;
                uint r0_19 = (uint)((int)ctx.R0 >> 16);
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = r0_19;
                // The target is 34119942 plus the signed entry. Only 34119950 (entry 8), 34119968
                // (entry 26) and 34119982 (entry 40) are accepted; any other sum raises
                // SwitchError.
                uint r0_20 = 34119942u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_20, true);
                r14_0 = r0_20 & 4294967294u;
                switch (r14_0)
                {
                    case 34119950u:
                        goto L20;
                    case 34119968u:
                        goto L24;
                    case 34119982u:
                        goto L26;
                }
                throw Recomp.SwitchError("FUN_02089F90", 34119938u, r0_20);
                // Calls FUN_02087700 with the index in R7. It then calls FUN_02087204 with R0 =
                // index, R1 = 1 and R2 = 44 through the shared call at L22.
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119936u, 3, true);
                uint r0_21 = ctx.R7;
                uint i21 = 0u;
                uint r0_22 = r0_21 + i21;
                ctx.N = (int)r0_22 < 0;
                ctx.Z = r0_22 == 0u;
                ctx.C = r0_22 < r0_21;
                ctx.V = (int)((r0_21 ^ r0_22) & (i21 ^ r0_22)) < 0;
                ctx.R0 = r0_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(34109184u, true);
                ctx.R14 = 34119957u;
                Recomp.PushActiveCall(34119956u);
                Funcs.FUN_02087700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119956u)) return;
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119936u, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                ctx.R1 = 1u;
                uint r2_8 = 44u;
                ctx.N = (int)r2_8 < 0;
                ctx.Z = r2_8 == 0u;
                ctx.R2 = r2_8;
                // Shared call site: L21 and L25 arrive with different R1 and R2, and both continue
                // to L31 afterwards. Being a branch target, it gets its own NoteBlock and event
                // check.
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119936u, 2, true);
                Recomp.NoteBlock(ctx, 34119962u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119962u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908u, true);
                ctx.R14 = 34119967u;
                Recomp.PushActiveCall(34119966u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119966u)) return;
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119936u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34120076u, true);
                goto L31;
                // Same shape as L20, but FUN_020876AC is called first, followed by FUN_02087204
                // with R1 = 0 and R2 = 43.
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119968u, 3, true);
                uint r0_23 = ctx.R7;
                uint i23 = 0u;
                uint r0_24 = r0_23 + i23;
                ctx.N = (int)r0_24 < 0;
                ctx.Z = r0_24 == 0u;
                ctx.C = r0_24 < r0_23;
                ctx.V = (int)((r0_23 ^ r0_24) & (i23 ^ r0_24)) < 0;
                ctx.R0 = r0_24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34109100u, true);
                ctx.R14 = 34119975u;
                Recomp.PushActiveCall(34119974u);
                Funcs.FUN_020876AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119974u)) return;
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119968u, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                ctx.R1 = 0u;
                uint r2_9 = 43u;
                ctx.N = (int)r2_9 < 0;
                ctx.Z = r2_9 == 0u;
                ctx.R2 = r2_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34119962u, true);
                goto L22;
                // Calls FUN_02089B9C with R0 = 0. R6 is zeroed first so that R6 - 1 below gives
                // the all-ones value to compare the result against.
                L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119968u, 4, true);
                ctx.R6 = 0u;
                uint r0_25 = 0u;
                ctx.N = (int)r0_25 < 0;
                ctx.Z = r0_25 == 0u;
                ctx.R0 = r0_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(34118556u, true);
                ctx.R14 = 34119991u;
                Recomp.PushActiveCall(34119990u);
                Funcs.FUN_02089B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119990u)) return;
                L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(34119968u, 4, true);
                // R0 = R6 - 1 wraps to 4294967295. A result equal to that skips to L31; any other
                // result stays in R5 for the lookup and the final call.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R6 - 1u;
                uint r0_26 = ctx.R5 - ctx.R0;
                ctx.Z = r0_26 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120076u, true);
                    goto L31;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34119968u, 1, true) + CPUTiming.FetchCycles(34120000u, 16, true) + CPUTiming.FetchCycles(34120032u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 100u);
                ctx.R0 = 176u;
                ctx.R2 = ctx.R1;
                uint r2_10 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_10;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120156u);
                ctx.R0 = 35282666u;
                ctx.R6 = 100u;
                // The signed halfword at record offset 2, times 598, selects a 598-byte block from
                // 35265450, and R5*20 selects a 20-byte entry inside it. Example: a field of 2 and
                // R5 = 3 read the halfword at 35265450 + 1196 + 60.
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120160u);
                ctx.R0 = 598u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120164u);
                ctx.R2 = 35265450u;
                ctx.R3 = ctx.R1;
                uint r0_27 = ctx.R0 * ctx.R3;
                ctx.R3 = r0_27;
                ctx.R0 = 20u;
                ctx.R1 = ctx.R5;
                uint r1_14 = ctx.R0 * ctx.R1;
                ctx.R1 = r1_14;
                uint r2_11 = ctx.R2;
                uint r2_12 = ctx.R3;
                uint r2_13 = r2_11 + r2_12;
                ctx.C = r2_13 < r2_11;
                ctx.V = (int)((r2_11 ^ r2_13) & (r2_12 ^ r2_13)) < 0;
                ctx.R0 = r2_13;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
                // FUN_020185E8 gets R0 = that halfword times 125 and R1 = 100, so 4 gives R0 =
                // 500. Its R0 result is passed straight on to FUN_02087190, and R6 = 100 is kept
                // for the second FUN_02087190 call.
                ctx.R0 = 125u;
                uint r1_15 = ctx.R1 * ctx.R0;
                ctx.R0 = r1_15;
                uint r1_16 = 100u;
                ctx.N = (int)r1_16 < 0;
                ctx.Z = r1_16 == 0u;
                ctx.R1 = r1_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 34120041u;
                Recomp.PushActiveCall(34120040u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34120040u)) return;
                L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(34120032u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                ctx.R14 = 34120045u;
                Recomp.PushActiveCall(34120044u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34120044u)) return;
                // Signed compare of the word at base+48 with the result. Z or N != V means R1 <=
                // R0, which skips to L31; otherwise FUN_02087190 is called again with R0 = 100
                // from R6.
                L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(34120032u, 3, true);
                ctx.R1 = Loads.Word(ctx.R4 + 48u);
                uint r1_17 = ctx.R1;
                uint r0_28 = ctx.R0;
                uint r0_29 = r1_17 - r0_28;
                ctx.N = (int)r0_29 < 0;
                ctx.Z = r0_29 == 0u;
                ctx.V = (int)((r1_17 ^ r0_28) & (r1_17 ^ r0_29)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120076u, true);
                    goto L31;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34120032u, 3, true);
                uint r6_1 = ctx.R6;
                uint r0_30 = 0u;
                uint r0_31 = r6_1 + r0_30;
                ctx.N = (int)r0_31 < 0;
                ctx.Z = r0_31 == 0u;
                ctx.C = r0_31 < r6_1;
                ctx.V = (int)((r6_1 ^ r0_31) & (r0_30 ^ r0_31)) < 0;
                ctx.R0 = r0_31;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                ctx.R14 = 34120057u;
                Recomp.PushActiveCall(34120056u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34120056u)) return;
                // A second result of 75 or more (signed) skips to L31, and a result below 75 leads
                // to FUN_02089CA0.
                L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(34120032u, 2, true);
                uint r0_32 = ctx.R0;
                uint r1_18 = 75u;
                uint r1_19 = r0_32 - r1_18;
                ctx.N = (int)r1_19 < 0;
                ctx.V = (int)((r0_32 ^ r1_18) & (r0_32 ^ r1_19)) < 0;
                uint r0_33, r3_2, r0_34, r14_3;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120076u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34120032u, 2, true) + CPUTiming.FetchCycles(34120064u, 6, true);
                    ctx.R3 = Loads.Word(ctx.R4 + 48u);
                    ctx.R0 = Loads.Word(ctx.R13);
                    // Halves the base+48 word, rounding toward zero. Adding the sign bit before
                    // the arithmetic shift makes -5 give -2 rather than -3, while 5 gives 2.
                    ctx.R2 = ctx.R3 >> 31;
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // FUN_02089CA0 receives R0 = the saved incoming-R0 pointer, R1 = the
                    // FUN_02089B9C result in R5, R2 = the halved value, and R3 = the unhalved
                    // word.
                    r0_33 = ctx.R5;
                    r3_2 = 0u;
                    r0_34 = r0_33 + r3_2;
                    ctx.V = (int)((r0_33 ^ r0_34) & (r3_2 ^ r0_34)) < 0;
                    ctx.R1 = r0_34;
                    r14_3 = (uint)((int)ctx.R2 >> 1);
                    ctx.N = (int)r14_3 < 0;
                    ctx.Z = r14_3 == 0u;
                    ctx.C = (ctx.R2 & 1u) != 0u;
                    ctx.R2 = r14_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34118816u, true);
                    ctx.R14 = 34120077u;
                    Recomp.PushActiveCall(34120076u);
                    Funcs.FUN_02089CA0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34120076u)) return;
                }
                // Same tail as L17 but addressed through R4. If bit 0 of the record's offset-8
                // word is set, it writes halfword 1 at offset 20 of the saved pointer and calls
                // FUN_0208951C with the index; if clear, it goes straight to L32.
                L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(34120064u, 9, true);
                ctx.R1 = Loads.Word(ctx.R4 + 100u);
                ctx.R0 = 176u;
                uint r6_2 = ctx.R1;
                uint r0_35 = 0u;
                uint r6_3 = r6_2 + r0_35;
                ctx.C = r6_3 < r6_2;
                ctx.V = (int)((r6_2 ^ r6_3) & (r0_35 ^ r6_3)) < 0;
                ctx.R2 = r6_3;
                uint r2_14 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_14;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34120124u);
                ctx.R0 = 35282672u;
                ctx.R1 = 1u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                uint r0_36 = ctx.R0 & ctx.R1;
                ctx.N = (int)r0_36 < 0;
                ctx.Z = r0_36 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34120104u, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34120064u, 1, true) + CPUTiming.FetchCycles(34120096u, 4, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R1);
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34116892u, true);
                ctx.R14 = 34120105u;
                Recomp.PushActiveCall(34120104u);
                Funcs.FUN_0208951C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34120104u)) return;
                // Common exit. The loop pops the frame and returns if the popped address equals
                // the caller's. If the address names a local label it jumps there, and if it names
                // L32 itself it pops again. Any other address goes through the same range check,
                // IndirectJump and TailJump as the earlier exit.
                L32:
                uint r14_4;
                do
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34120096u, 1, true);
                    uint r13_4 = ctx.R13;
                    uint r13_5 = r13_4;
                    ctx.R1 = Memory.Read32(r13_5);
                    ctx.R2 = Memory.Read32(r13_5 + 4u);
                    ctx.R3 = Memory.Read32(r13_5 + 8u);
                    ctx.R4 = Memory.Read32(r13_5 + 12u);
                    ctx.R5 = Memory.Read32(r13_5 + 16u);
                    ctx.R6 = Memory.Read32(r13_5 + 20u);
                    ctx.R7 = Memory.Read32(r13_5 + 24u);
                    r14_4 = Memory.Read32(r13_5 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 8, false);
                    ctx.R13 = r13_4 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_4, (r14_4 & 1u) != 0u);
                    if ((r14_4 & 4294967294u) == reserved) goto L33;
                    r14_0 = r14_4 & 4294967294u;
                    switch (r14_0)
                    {
                        case 34119592u:
                            goto L0;
                        case 34119624u:
                            goto L2;
                        case 34119626u:
                            goto L3;
                        case 34119640u:
                            goto L5;
                        case 34119674u:
                            goto L6;
                        case 34119750u:
                            goto L9;
                        case 34119764u:
                            goto L10;
                        case 34119778u:
                            goto L11;
                        case 34119794u:
                            goto L12;
                        case 34119828u:
                            goto L14;
                        case 34119872u:
                            goto L15;
                        case 34119880u:
                            goto L16;
                        case 34119888u:
                            goto L17;
                        case 34119920u:
                            goto L19;
                        case 34119950u:
                            goto L20;
                        case 34119962u:
                            goto L22;
                        case 34119968u:
                            goto L24;
                        case 34119982u:
                            goto L26;
                        case 34120076u:
                            goto L31;
                    }
                } while (r14_0 == 34120104u);
                if ((r14_4 & 4294967294u) - 34119570u < 598u) throw Recomp.JumpError("FUN_02089F90", 34120104u, r14_4);
                uint r14_5 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_4);
                Recomp.TailJump(ctx, r14_5, reserved);
                // Reached directly on a normal return and also after TailJump, so in both cases
                // bit 0 of the popped address becomes CPSR bit 5.
                L33:
                ctx.WriteCPSR(ctx.CPSR & ~32u | ((r14_4 & 1u) << 5), 255);
            }
        }
    }
}
