/*
 * Runs an ARM routine over a RecompContext's registers and memory. It saves R4–R7 and the link
 * register, reserves 84 bytes of stack locals, and calls a chain of other routines whose results
 * pick its branches. A first query either exits at once or enters a retry loop. Each pass gets an
 * index from FUN_02040510, maps it through a signed-byte table to a 112-byte record and, when the
 * record's flag bit is set, searches up to four 320-byte entries for a matching key, makes a
 * virtual call on the match and runs a call sequence on stack areas. Every call is wrapped in
 * PushActiveCall/PopActiveCall and followed by an unwind check, so a resumed run can re-enter at
 * the matching resume_ label.
 */
#nullable disable
#pragma warning disable CS8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring it as nullable.
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using System;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// The address given to NoteEntry is the decimal form of the hex in the method name.
            /// Most TakePendingResume addresses are the return address of one call, which is the
            /// value loaded into R14 before that call minus its Thumb bit. The rest are block
            /// starts.
            /// </summary>
            public static void FUN_0204EA74(RecompContext ctx) {
            Recomp.NoteEntry(33876596);
                // Entry link register with bit 0, the Thumb flag, cleared. At the end it is
                // compared with the popped return word to tell a plain return from a jump to any
                // other address.
                var r14_76 = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, the first address that TakePendingResume accepts picks
                // the label to jump to, and the prologue below is skipped. The list holds one
                // entry for each of the 46 resume_ labels.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33876604)) goto resume_00;
                    if (Recomp.TakePendingResume(33876612)) goto resume_01;
                    if (Recomp.TakePendingResume(33876624)) goto resume_02;
                    if (Recomp.TakePendingResume(33876642)) goto resume_03;
                    if (Recomp.TakePendingResume(33876652)) goto resume_04;
                    if (Recomp.TakePendingResume(33876656)) goto resume_05;
                    if (Recomp.TakePendingResume(33876666)) goto resume_06;
                    if (Recomp.TakePendingResume(33876674)) goto resume_07;
                    if (Recomp.TakePendingResume(33876700)) goto resume_08;
                    if (Recomp.TakePendingResume(33876704)) goto resume_09;
                    if (Recomp.TakePendingResume(33876708)) goto resume_10;
                    if (Recomp.TakePendingResume(33876714)) goto resume_11;
                    if (Recomp.TakePendingResume(33876722)) goto resume_12;
                    if (Recomp.TakePendingResume(33876738)) goto resume_13;
                    if (Recomp.TakePendingResume(33876766)) goto resume_14;
                    if (Recomp.TakePendingResume(33876784)) goto resume_15;
                    if (Recomp.TakePendingResume(33876794)) goto resume_16;
                    if (Recomp.TakePendingResume(33876802)) goto resume_17;
                    if (Recomp.TakePendingResume(33876804)) goto resume_18;
                    if (Recomp.TakePendingResume(33876812)) goto resume_19;
                    if (Recomp.TakePendingResume(33876818)) goto resume_20;
                    if (Recomp.TakePendingResume(33876820)) goto resume_21;
                    if (Recomp.TakePendingResume(33876826)) goto resume_22;
                    if (Recomp.TakePendingResume(33876872)) goto resume_23;
                    if (Recomp.TakePendingResume(33876882)) goto resume_24;
                    if (Recomp.TakePendingResume(33876884)) goto resume_25;
                    if (Recomp.TakePendingResume(33876888)) goto resume_26;
                    if (Recomp.TakePendingResume(33876892)) goto resume_27;
                    if (Recomp.TakePendingResume(33876904)) goto resume_28;
                    if (Recomp.TakePendingResume(33876914)) goto resume_29;
                    if (Recomp.TakePendingResume(33876928)) goto resume_30;
                    if (Recomp.TakePendingResume(33876936)) goto resume_31;
                    if (Recomp.TakePendingResume(33876942)) goto resume_32;
                    if (Recomp.TakePendingResume(33876948)) goto resume_33;
                    if (Recomp.TakePendingResume(33876954)) goto resume_34;
                    if (Recomp.TakePendingResume(33876960)) goto resume_35;
                    if (Recomp.TakePendingResume(33876966)) goto resume_36;
                    if (Recomp.TakePendingResume(33876972)) goto resume_37;
                    if (Recomp.TakePendingResume(33876992)) goto resume_38;
                    if (Recomp.TakePendingResume(33877002)) goto resume_39;
                    if (Recomp.TakePendingResume(33877010)) goto resume_40;
                    if (Recomp.TakePendingResume(33877012)) goto resume_41;
                    if (Recomp.TakePendingResume(33877018)) goto resume_42;
                    if (Recomp.TakePendingResume(33877024)) goto resume_43;
                    if (Recomp.TakePendingResume(33877028)) goto resume_44;
                    if (Recomp.TakePendingResume(33877034)) goto resume_45;
                }
                // Charges fetch cycles for the entry block and records it. Scheduler events that
                // are already due run before any guest register or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(33876576, 4, true);
                Recomp.NoteBlock(ctx, 33876596);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33876596);
                }
                // Pushes R4–R7 and R14 as five words below the stack pointer, with the lowest
                // register at the lowest address, as an ARM push does. SequentialSaving then takes
                // back cycles for the five back-to-back stores.
                var r13_184 = ctx.R13;
                var r13_164 = r13_184 - 20;
                Memory.Write32(r13_164, ctx.R4);
                Memory.Write32(r13_164 + 4, ctx.R5);
                Memory.Write32(r13_164 + 8, ctx.R6);
                Memory.Write32(r13_164 + 12, ctx.R7);
                Memory.Write32(r13_164 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_164, 5, true);
                ctx.R13 = r13_184 - 20;
                // Reserves 84 bytes of locals. sp+0..11 hold stacked arguments for FUN_02045898.
                // sp+12..39 go to FUN_02038B3C, FUN_0203CE5C and FUN_02038B5C. sp+40..51 and
                // sp+52..63 go to FUN_020B2B28 and FUN_020B2560. sp+64..83 is the 20-byte pointer
                // list.
                ctx.R13 = ctx.R13 - 84;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
                // Each call sets R14 to its return address plus 1, so the callee returns in Thumb
                // state. The same address without the bit is pushed as the active call and used as
                // the resume point.
                ctx.R14 = 33876605;
                Recomp.PushActiveCall(33876604);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee began unwinding, TryResumeAt decides whether this frame goes on at
                // the return label. Otherwise the method returns at once and leaves the guest
                // registers and stack as they are.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876604)) return;
                resume_00:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876576, 2, true) + CPUTiming.FetchCycles(33876608, 2, true);
                // R0 and R6 both become 1. R0 is the argument to FUN_0205C7B4. R6 keeps the 1 that
                // resume_41 later stores as the status halfword, since nothing before that point
                // changes R6.
                ctx.R0 = 1;
                var r0_2 = 1u;
                // N and Z are set as a flag-setting move would set them. This keeps the context
                // flags in step with the guest even where no branch reads them.
                ctx.N = (int)r0_2 < 0;
                ctx.Z = r0_2 == 0;
                ctx.R6 = r0_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
                ctx.R14 = 33876613;
                Recomp.PushActiveCall(33876612);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876612)) return;
                resume_01:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876608, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877040);
                // R4 is loaded with a fixed address and kept for the whole routine. The halfword
                // at R4+2 is cleared here, cleared again after the pointer scan, and set to 1 on
                // the way to the exit.
                ctx.R4 = 34590188;
                var r5_6 = 0u;
                ctx.N = (int)r5_6 < 0;
                ctx.Z = r5_6 == 0;
                ctx.R5 = r5_6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877044);
                // Loads a literal word as the only register argument to FUN_0203C160. The same
                // pattern, with other literals, comes before later calls to FUN_0203C160 and
                // FUN_0203C0D8.
                ctx.R0 = 3572916494;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33876625;
                Recomp.PushActiveCall(33876624);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876624)) return;
                resume_02:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876608, 8, true) + CPUTiming.FetchCycles(33876640, 1, true);
                // The three zero words at sp, sp+4 and sp+8 are the stacked arguments after R0–R3
                // for FUN_02045898. R0–R2 get literal words and R3 gets 0. R5 is still 0, so it
                // supplies the zeros.
                Memory.Write32(ctx.R13, ctx.R5);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877048);
                ctx.R0 = 3322767399;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877052);
                ctx.R1 = 449946762;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877056);
                ctx.R2 = 484180843;
                var r3_18 = 0u;
                ctx.N = (int)r3_18 < 0;
                ctx.Z = r3_18 == 0;
                ctx.R3 = r3_18;
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33839256, true);
                ctx.R14 = 33876643;
                Recomp.PushActiveCall(33876642);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876642)) return;
                resume_03:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 2, true);
                // The query result picks the path. 0 goes to resume_05 and the pointer scan, 1
                // goes to resume_41, and any other value falls into resume_04.
                var r0_30 = ctx.R0;
                ctx.Z = r0_30 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876656, true);
                    goto resume_05;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 2, true);
                var r1_30 = ctx.R0;
                var r2_18 = 1u;
                var r14_31 = r1_30 - r2_18;
                ctx.N = (int)r14_31 < 0;
                ctx.Z = r14_31 == 0;
                ctx.C = r1_30 >= r2_18;
                ctx.V = ((int)(((r1_30 ^ r2_18) & (r1_30 ^ r14_31))) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876652, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33877012, true);
                    goto resume_41;
                }
                resume_04:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 2, true);
                var r0_31 = ctx.R0;
                var r0_32 = 2u;
                var r6_7 = r0_31 - r0_32;
                ctx.C = r0_31 >= r0_32;
                ctx.V = ((int)(((r0_31 ^ r0_32) & (r0_31 ^ r6_7))) < 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33877018, true);
                goto resume_42;
                resume_05:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 5, true);
                var r5_12 = ctx.R5;
                var r0_34 = 0u;
                var r0_35 = r5_12 + r0_34;
                ctx.C = r0_35 < r5_12;
                ctx.V = ((int)(((r5_12 ^ r0_35) & (r0_34 ^ r0_35))) < 0);
                ctx.R0 = r0_35;
                ctx.R1 = ctx.R13 + 64;
                var r0_36 = 20u;
                ctx.N = (int)r0_36 < 0;
                ctx.Z = r0_36 == 0;
                ctx.R2 = r0_36;
                // This call is charged a flat 2 cycles instead of going through JumpCycles like
                // the others.
                Scheduler.Cycles += 2;
                ctx.R14 = 33876667;
                Recomp.PushActiveCall(33876666);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876666)) return;
                resume_06:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876640, 3, true) + CPUTiming.FetchCycles(33876672, 1, true);
                // Sets up the scan. R6 is the output slot, R5 the table position, R3 the base of a
                // signed-byte index table and R7 the base of an array of 112-byte records. R5 and
                // R6 both start at 0 and advance together, so they stay equal.
                ctx.R6 = ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877060);
                ctx.R3 = 35256308;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877064);
                ctx.R7 = 35261388;
                Scheduler.Cycles += CPUTiming.JumpCycles(33876700, true);
                goto resume_08;
                resume_07:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876672, 5, true);
                // NoteBlock and the event check at this loop head run on every pass, so events
                // that fall due during the scan are handled between iterations.
                Recomp.NoteBlock(ctx, 33876674);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33876674);
                }
                // The table byte is sign-extended, so 0xFF becomes 0xFFFFFFFF and equals ~0 in R1.
                // That value ends the scan early at resume_09, before the four-entry bound is
                // reached.
                ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R3 + ctx.R5));
                ctx.R1 = 0;
                ctx.R1 = ~ctx.R1;
                var r0_43 = ctx.R0;
                var r1_42 = ctx.R1;
                var r0_44 = r0_43 - r1_42;
                ctx.Z = r0_44 == 0;
                ctx.C = r0_43 >= r1_42;
                ctx.V = ((int)(((r0_43 ^ r1_42) & (r0_43 ^ r0_44))) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876704, true);
                    goto resume_09;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33876672, 8, true);
                // Stores base + index * 112 into slot R6 of the sp+64 list. For example, a table
                // byte of 3 in slot 1 writes base + 336 at sp+68.
                ctx.R1 = 112;
                var r1_46 = ctx.R0 * ctx.R1;
                ctx.R1 = r1_46;
                ctx.R2 = ctx.R7 + ctx.R1;
                ctx.R1 = ctx.R6 << 2;
                ctx.R0 = ctx.R13 + 64;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                ctx.R6 = ctx.R6 + 1;
                ctx.R5 = ctx.R5 + 1;
                resume_08:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876672, 2, true);
                var r5_31 = ctx.R5;
                var r14_35 = 4u;
                var r14_36 = r5_31 - r14_35;
                ctx.N = (int)r14_36 < 0;
                ctx.C = r5_31 >= r14_35;
                ctx.V = ((int)(((r5_31 ^ r14_35) & (r5_31 ^ r14_36))) < 0);
                // N != V is ARM's signed less-than, so the scan runs while R5 < 4. At R5 = 3, 3 -
                // 4 gives N=1, V=0 and loops. At R5 = 4 the difference is 0, so N=V=0 and control
                // falls through. At most four of the five words are written.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876674, true);
                    goto resume_07;
                }
                resume_09:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876704, 2, true);
                var r0_45 = 0u;
                ctx.N = (int)r0_45 < 0;
                ctx.Z = r0_45 == 0;
                ctx.R0 = r0_45;
                // Clears the status halfword at R4+2 again after the scan.
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                resume_10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876704, 3, true);
                // resume_10 is the head of the retry loop. resume_17 and resume_40 branch back
                // here, and the scheduler check gives pending events a turn on each retry.
                Recomp.NoteBlock(ctx, 33876708);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33876708);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877068);
                ctx.R0 = 2761725313;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33876715;
                Recomp.PushActiveCall(33876714);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876714)) return;
                resume_11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876704, 4, true);
                // R5 is reset to 0 and FUN_02040510 is called with R0 = 0. Its result, kept in R7,
                // is the index for this pass and is later passed to FUN_02076B60.
                ctx.R5 = 0;
                var r0_48 = 0u;
                ctx.N = (int)r0_48 < 0;
                ctx.Z = r0_48 == 0;
                ctx.R0 = r0_48;
                Scheduler.Cycles += CPUTiming.JumpCycles(33817872, true);
                ctx.R14 = 33876723;
                Recomp.PushActiveCall(33876722);
                Funcs.FUN_02040510(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876722)) return;
                resume_12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876704, 4, true);
                ctx.R7 = ctx.R0;
                // R5 - 1 is 0xFFFFFFFF, so an R7 of -1 ends the loop. Status 1 is stored, R0 gets
                // a literal, and control goes to the shared exit at resume_43.
                ctx.R0 = ctx.R5 - 1;
                var r7_17 = ctx.R7;
                var r0_50 = ctx.R0;
                var r14_44 = r7_17 - r0_50;
                ctx.Z = r14_44 == 0;
                ctx.C = r7_17 >= r0_50;
                ctx.V = ((int)(((r7_17 ^ r0_50) & (r7_17 ^ r14_44))) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876738, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33876704, 3, true) + CPUTiming.FetchCycles(33876736, 1, true);
                    var r14_48 = 1u;
                    ctx.N = (int)r14_48 < 0;
                    ctx.Z = r14_48 == 0;
                    ctx.R0 = r14_48;
                    Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33877072);
                    ctx.R0 = 3550192919;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33877024, true);
                    goto resume_43;
                }
                resume_13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876736, 11, true);
                // Reads the signed table byte at R7 and forms the record address base + byte * 112
                // in R1. R6 is set to 1 as the mask for bit 0 of the record's byte at offset 14.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877060);
                ctx.R0 = 35256308;
                ctx.R6 = 1;
                ctx.R1 = (uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R7));
                ctx.R0 = 112;
                ctx.R2 = ctx.R1;
                var r0_53 = ctx.R0 * ctx.R2;
                ctx.R2 = r0_53;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877064);
                ctx.R0 = 35261388;
                var r0_55 = ctx.R0;
                var r2_28 = ctx.R2;
                var r0_56 = r0_55 + r2_28;
                ctx.C = r0_56 < r0_55;
                ctx.V = ((int)(((r0_55 ^ r0_56) & (r2_28 ^ r0_56))) < 0);
                ctx.R1 = r0_56;
                // The byte at offset 14 is read unsigned, unlike the table byte, and only bit 0 is
                // tested.
                ctx.R0 = Memory.Read8(ctx.R1 + 14);
                var r0_58 = ctx.R0 & ctx.R6;
                ctx.N = (int)r0_58 < 0;
                ctx.Z = r0_58 == 0;
                // With bit 0 set, processing goes to resume_18. With bit 0 clear, another
                // FUN_0203C160 call and FUN_02045898 query follow.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876804, true);
                    goto resume_18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33876736, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877076);
                ctx.R0 = 3135922393;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33876767;
                Recomp.PushActiveCall(33876766);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876766)) return;
                resume_14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876736, 1, true) + CPUTiming.FetchCycles(33876768, 8, true);
                // Same zero stacked arguments and the same literal R0/R1 pair as the query at
                // resume_37. R2 and R3 are copies of R5, which is 0 here.
                Memory.Write32(ctx.R13, ctx.R5);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877080);
                ctx.R0 = 1746921401;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877084);
                ctx.R1 = 380484953;
                ctx.R2 = ctx.R5;
                var r2_33 = ctx.R5;
                var r3_32 = 0u;
                var r2_35 = r2_33 + r3_32;
                ctx.N = (int)r2_35 < 0;
                ctx.Z = r2_35 == 0;
                ctx.C = r2_35 < r2_33;
                ctx.V = ((int)(((r2_33 ^ r2_35) & (r3_32 ^ r2_35))) < 0);
                ctx.R3 = r2_35;
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33839256, true);
                ctx.R14 = 33876785;
                Recomp.PushActiveCall(33876784);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876784)) return;
                resume_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876768, 2, true);
                // A result of 1 goes straight to resume_16. Otherwise the result is compared with
                // R6 - 2.
                var r0_60 = ctx.R0;
                var r1_58 = 1u;
                var r2_38 = r0_60 - r1_58;
                ctx.Z = r2_38 == 0;
                ctx.C = r0_60 >= r1_58;
                ctx.V = ((int)(((r0_60 ^ r1_58) & (r0_60 ^ r2_38))) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876794, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33876768, 3, true);
                    // R6 is 1 from resume_13, so R1 is 0xFFFFFFFF. A result of -1 also exits
                    // through resume_16 with status 1. Any other result reaches resume_17 and
                    // loops back to resume_10.
                    ctx.R1 = ctx.R6 - 2;
                    var r0_61 = ctx.R0;
                    var r1_60 = ctx.R1;
                    var r2_39 = r0_61 - r1_60;
                    ctx.N = (int)r2_39 < 0;
                    ctx.Z = r2_39 == 0;
                    ctx.C = r0_61 >= r1_60;
                    ctx.V = ((int)(((r0_61 ^ r1_60) & (r0_61 ^ r2_39))) < 0);
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33876802, true);
                        goto resume_17;
                    }
                }
                resume_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876768, 3, true) + CPUTiming.FetchCycles(33876800, 1, true);
                var r0_64 = 1u;
                ctx.N = (int)r0_64 < 0;
                ctx.Z = r0_64 == 0;
                ctx.R0 = r0_64;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877088);
                ctx.R0 = 3454881871;
                Scheduler.Cycles += CPUTiming.JumpCycles(33877024, true);
                goto resume_43;
                resume_17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33876708, true);
                goto resume_10;
                resume_18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877092);
                ctx.R0 = 1251144877;
                // Keeps the record's byte at offset 13 in R6. It is the key for the entry search
                // below and the value later passed to FUN_0203CE5C. FUN_0203C0D8 is called with a
                // literal in R0.
                ctx.R6 = Memory.Read8(ctx.R1 + 13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
                ctx.R14 = 33876813;
                Recomp.PushActiveCall(33876812);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876812)) return;
                resume_19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 3, true);
                // FUN_0205C7B4 is called with R5 = 0, where the start of the routine passed 1.
                // Control then enters the search loop through its bound check at resume_25 with R5
                // = 0.
                var r0_71 = ctx.R5;
                var r1_70 = 0u;
                var r0_72 = r0_71 + r1_70;
                ctx.N = (int)r0_72 < 0;
                ctx.Z = r0_72 == 0;
                ctx.C = r0_72 < r0_71;
                ctx.V = ((int)(((r0_71 ^ r0_72) & (r1_70 ^ r0_72))) < 0);
                ctx.R0 = r0_72;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
                ctx.R14 = 33876819;
                Recomp.PushActiveCall(33876818);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876818)) return;
                resume_20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33876884, true);
                goto resume_25;
                resume_21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 3, true);
                Recomp.NoteBlock(ctx, 33876820);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33876820);
                }
                // Each pass calls FUN_0205D684 with position R5. Its result, not R5, indexes the
                // signed-byte table to pick a 112-byte record.
                var r0_77 = ctx.R5;
                var r1_76 = 0u;
                var r0_78 = r0_77 + r1_76;
                ctx.N = (int)r0_78 < 0;
                ctx.Z = r0_78 == 0;
                ctx.C = r0_78 < r0_77;
                ctx.V = ((int)(((r0_77 ^ r0_78) & (r1_76 ^ r0_78))) < 0);
                ctx.R0 = r0_78;
                Scheduler.Cycles += CPUTiming.JumpCycles(33937028, true);
                ctx.R14 = 33876827;
                Recomp.PushActiveCall(33876826);
                Funcs.FUN_0205D684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876826)) return;
                resume_22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876800, 3, true) + CPUTiming.FetchCycles(33876832, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877060);
                ctx.R1 = 35256308;
                // The index in R0 is added to the table base as an unsigned offset, while the byte
                // read there is sign-extended like the table bytes in the first scan.
                ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R0));
                ctx.R0 = 112;
                ctx.R1 = ctx.R2;
                var r0_81 = ctx.R0 * ctx.R1;
                ctx.R1 = r0_81;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877064);
                ctx.R0 = 35261388;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R2 = Memory.Read8(ctx.R0 + 14);
                // Shifting left by 31 keeps only bit 0 of the flag byte, so Z is set exactly when
                // bit 0 is clear. Such records, and those whose byte at offset 13 differs from R6,
                // are skipped at resume_24.
                var r2_47 = ctx.R2 << 31;
                ctx.Z = r2_47 == 0;
                ctx.R2 = r2_47;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876882, true);
                    goto resume_24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33876832, 3, true);
                ctx.R0 = Memory.Read8(ctx.R0 + 13);
                var r0_85 = ctx.R6 - ctx.R0;
                ctx.Z = r0_85 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876882, true);
                    goto resume_24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33876832, 6, true) + CPUTiming.FetchCycles(33876864, 4, true);
                // Forms R5 * 320 as ((R5 << 2) + R5) << 6. For R5 = 2 that is (8 + 2) << 6 = 640.
                // R5 then becomes the address of that entry in a 320-byte-stride array and no
                // longer counts, so the search does not go on after a match.
                ctx.R1 = ctx.R5 << 2;
                ctx.R1 = ctx.R5 + ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877096);
                ctx.R0 = 35244460;
                ctx.R1 = ctx.R1 << 6;
                ctx.R5 = ctx.R0 + ctx.R1;
                var r5_69 = ctx.R5;
                var r0_89 = 0u;
                var r0_90 = r5_69 + r0_89;
                ctx.C = r0_90 < r5_69;
                ctx.V = ((int)(((r5_69 ^ r0_90) & (r0_89 ^ r0_90))) < 0);
                ctx.R0 = r0_90;
                // Calls through the word at offset 16 of the table that the entry's first word
                // points to, with R0 = entry and R1 = 0. LookupFunc finds the target at run time,
                // and the target's bit 0 chooses Thumb or ARM jump timing.
                ctx.R2 = Loads.Word(ctx.R0);
                var r2_54 = 0u;
                ctx.N = (int)r2_54 < 0;
                ctx.Z = r2_54 == 0;
                ctx.R1 = r2_54;
                ctx.R2 = Loads.Word(ctx.R2 + 16);
                var r14_88 = ctx.R2;
                ctx.R14 = 33876873;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_88, (r14_88 & 1) != 0);
                ctx.R14 = 33876873;
                Recomp.LookupFunc(r14_88).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876872)) return;
                resume_23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876864, 5, true);
                // Clears bit 1 (mask 2) of the halfword at entry+36 and leaves its other bits. The
                // search then ends at resume_26.
                ctx.R1 = Loads.Halfword(ctx.R5 + 36);
                ctx.R0 = 2;
                var r0_94 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)r0_94 < 0;
                ctx.Z = r0_94 == 0;
                ctx.R1 = r0_94;
                Memory.Write16(ctx.R5 + 36, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33876888, true);
                goto resume_26;
                resume_24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876864, 1, true);
                // No match at this position, so R5 advances and the signed R5 < 4 test runs again,
                // as in the first scan.
                ctx.R5 = ctx.R5 + 1;
                resume_25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876864, 2, true);
                var r5_87 = ctx.R5;
                var r14_95 = 4u;
                var r14_96 = r5_87 - r14_95;
                ctx.N = (int)r14_96 < 0;
                ctx.Z = r14_96 == 0;
                ctx.C = r5_87 >= r14_95;
                ctx.V = ((int)(((r5_87 ^ r14_95) & (r5_87 ^ r14_96))) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33876820, true);
                    goto resume_21;
                }
                resume_26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876864, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34287328, true);
                ctx.R14 = 33876893;
                Recomp.PushActiveCall(33876892);
                Funcs.FUN_020B2EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876892)) return;
                resume_27:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876864, 2, true) + CPUTiming.FetchCycles(33876896, 4, true);
                // R5 now holds sp+52 and stays fixed through the calls below. FUN_020B2EE0's
                // result becomes R1, and FUN_020B2B28 is called on sp+52 with it and a fixed
                // address in R2.
                ctx.R5 = ctx.R13 + 52;
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877100);
                ctx.R2 = 34593325;
                var r5_94 = ctx.R5;
                var r0_98 = 0u;
                var r0_99 = r5_94 + r0_98;
                ctx.N = (int)r0_99 < 0;
                ctx.Z = r0_99 == 0;
                ctx.C = r0_99 < r5_94;
                ctx.V = ((int)(((r5_94 ^ r0_99) & (r0_98 ^ r0_99))) < 0);
                ctx.R0 = r0_99;
                Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
                ctx.R14 = 33876905;
                Recomp.PushActiveCall(33876904);
                Funcs.FUN_020B2B28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876904)) return;
                resume_28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876896, 5, true);
                // Second FUN_020B2B28 call, on sp+40, with R1 = sp+52 and another fixed address in
                // R2.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877104);
                ctx.R2 = 34593820;
                ctx.R0 = ctx.R13 + 40;
                var r5_101 = ctx.R5;
                var r1_98 = 0u;
                var r0_104 = r5_101 + r1_98;
                ctx.N = (int)r0_104 < 0;
                ctx.Z = r0_104 == 0;
                ctx.C = r0_104 < r5_101;
                ctx.V = ((int)(((r5_101 ^ r0_104) & (r1_98 ^ r0_104))) < 0);
                ctx.R1 = r0_104;
                Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
                ctx.R14 = 33876915;
                Recomp.PushActiveCall(33876914);
                Funcs.FUN_020B2B28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876914)) return;
                resume_29:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876896, 7, true);
                // R1 is the word at a fixed address. R0 = sp+12, R2 = sp+52 and R3 = sp+40 go to
                // FUN_02038B3C, so both earlier areas are passed along with the sp+12 area.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877108);
                ctx.R1 = 35289072;
                ctx.R0 = ctx.R13 + 12;
                ctx.R1 = Loads.Word(ctx.R1);
                var r5_107 = ctx.R5;
                var r1_103 = 0u;
                var r2_80 = r5_107 + r1_103;
                ctx.N = (int)r2_80 < 0;
                ctx.Z = r2_80 == 0;
                ctx.C = r2_80 < r5_107;
                ctx.V = ((int)(((r5_107 ^ r2_80) & (r1_103 ^ r2_80))) < 0);
                ctx.R2 = r2_80;
                ctx.R3 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33786684, true);
                ctx.R14 = 33876929;
                Recomp.PushActiveCall(33876928);
                Funcs.FUN_02038B3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876928)) return;
                resume_30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876928, 4, true);
                // Passes the sp+12 area and R6, the offset-13 byte of the selected record, to
                // FUN_0203CE5C.
                ctx.R0 = ctx.R13 + 12;
                var r6_14 = ctx.R6;
                var r1_108 = 0u;
                var r1_109 = r6_14 + r1_108;
                ctx.N = (int)r1_109 < 0;
                ctx.Z = r1_109 == 0;
                ctx.C = r1_109 < r6_14;
                ctx.V = ((int)(((r6_14 ^ r1_109) & (r1_108 ^ r1_109))) < 0);
                ctx.R1 = r1_109;
                Scheduler.Cycles += CPUTiming.JumpCycles(33803868, true);
                ctx.R14 = 33876937;
                Recomp.PushActiveCall(33876936);
                Funcs.FUN_0203CE5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876936)) return;
                resume_31:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876928, 3, true);
                // FUN_02038B5C runs on sp+12. FUN_020B2560 then runs on sp+40 and sp+52, the
                // reverse of the order they were filled. The locals are not used after this.
                ctx.R0 = ctx.R13 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33786716, true);
                ctx.R14 = 33876943;
                Recomp.PushActiveCall(33876942);
                Funcs.FUN_02038B5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876942)) return;
                resume_32:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876928, 3, true);
                ctx.R0 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
                ctx.R14 = 33876949;
                Recomp.PushActiveCall(33876948);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876948)) return;
                resume_33:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876928, 3, true);
                var r5_114 = ctx.R5;
                var r6_16 = 0u;
                var r0_115 = r5_114 + r6_16;
                ctx.N = (int)r0_115 < 0;
                ctx.Z = r0_115 == 0;
                ctx.C = r0_115 < r5_114;
                ctx.V = ((int)(((r5_114 ^ r0_115) & (r6_16 ^ r0_115))) < 0);
                ctx.R0 = r0_115;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
                ctx.R14 = 33876955;
                Recomp.PushActiveCall(33876954);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876954)) return;
                resume_34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876928, 3, true);
                // Passes R7, the index that FUN_02040510 returned in this pass, to FUN_02076B60.
                // FUN_0205C7B4 is then called with 1.
                var r7_32 = ctx.R7;
                var r0_118 = 0u;
                var r0_119 = r7_32 + r0_118;
                ctx.N = (int)r0_119 < 0;
                ctx.Z = r0_119 == 0;
                ctx.C = r0_119 < r7_32;
                ctx.V = ((int)(((r7_32 ^ r0_119) & (r0_118 ^ r0_119))) < 0);
                ctx.R0 = r0_119;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040672, true);
                ctx.R14 = 33876961;
                Recomp.PushActiveCall(33876960);
                Funcs.FUN_02076B60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876960)) return;
                resume_35:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876960, 3, true);
                var r0_121 = 1u;
                ctx.N = (int)r0_121 < 0;
                ctx.Z = r0_121 == 0;
                ctx.R0 = r0_121;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
                ctx.R14 = 33876967;
                Recomp.PushActiveCall(33876966);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876966)) return;
                resume_36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876960, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877112);
                ctx.R0 = 2905266602;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33876973;
                Recomp.PushActiveCall(33876972);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876972)) return;
                resume_37:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876960, 10, true);
                // Last query of the pass. R5 = 0 supplies the zero stacked arguments, and R2 = R3
                // = 0, with the same literal R0/R1 pair as resume_14.
                ctx.R5 = 0;
                Memory.Write32(ctx.R13, ctx.R5);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877080);
                ctx.R0 = 1746921401;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877084);
                ctx.R1 = 380484953;
                ctx.R2 = 0;
                var r3_101 = 0u;
                ctx.N = (int)r3_101 < 0;
                ctx.Z = r3_101 == 0;
                ctx.R3 = r3_101;
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33839256, true);
                ctx.R14 = 33876993;
                Recomp.PushActiveCall(33876992);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33876992)) return;
                resume_38:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 2, true);
                // A result of 1, or 0xFFFFFFFF from R5 - 1, exits through resume_39 with status 1.
                // Anything else goes to resume_40 and back to resume_10. The loop therefore runs
                // until a query returns one of those values or FUN_02040510 returns -1.
                var r0_127 = ctx.R0;
                var r14_104 = 1u;
                var r0_128 = r0_127 - r14_104;
                ctx.Z = r0_128 == 0;
                ctx.C = r0_127 >= r14_104;
                ctx.V = ((int)(((r0_127 ^ r14_104) & (r0_127 ^ r0_128))) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33877002, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 3, true);
                    ctx.R1 = ctx.R5 - 1;
                    var r0_129 = ctx.R0;
                    var r1_123 = ctx.R1;
                    var r1_125 = r0_129 - r1_123;
                    ctx.N = (int)r1_125 < 0;
                    ctx.Z = r1_125 == 0;
                    ctx.C = r0_129 >= r1_123;
                    ctx.V = ((int)(((r0_129 ^ r1_123) & (r0_129 ^ r1_125))) < 0);
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33877010, true);
                        goto resume_40;
                    }
                }
                resume_39:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 4, true);
                var r1_127 = 1u;
                ctx.N = (int)r1_127 < 0;
                ctx.Z = r1_127 == 0;
                ctx.R0 = r1_127;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877116);
                ctx.R0 = 3660441916;
                Scheduler.Cycles += CPUTiming.JumpCycles(33877024, true);
                goto resume_43;
                resume_40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33876708, true);
                goto resume_10;
                resume_41:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 3, true);
                // On this path R6 still holds the 1 set at the start, so the stored status is also
                // 1.
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877120);
                ctx.R0 = 989331490;
                Scheduler.Cycles += CPUTiming.JumpCycles(33877024, true);
                goto resume_43;
                resume_42:
                Scheduler.Cycles += CPUTiming.FetchCycles(33876992, 3, true);
                var r0_132 = 1u;
                ctx.N = (int)r0_132 < 0;
                ctx.Z = r0_132 == 0;
                ctx.R0 = r0_132;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33877124);
                ctx.R0 = 1308569780;
                // Shared exit. Each branch into resume_43 has stored 1 at R4+2 and put a literal
                // in R0 for FUN_0203C0D8. FUN_0205C7B4 is then called with 0.
                resume_43:
                Scheduler.Cycles += CPUTiming.FetchCycles(33877024, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
                ctx.R14 = 33877029;
                Recomp.PushActiveCall(33877028);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877028)) return;
                resume_44:
                Scheduler.Cycles += CPUTiming.FetchCycles(33877024, 3, true);
                var r0_134 = 0u;
                ctx.N = (int)r0_134 < 0;
                ctx.Z = r0_134 == 0;
                ctx.R0 = r0_134;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
                ctx.R14 = 33877035;
                Recomp.PushActiveCall(33877034);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877034)) return;
                resume_45:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33877024, 3, true);
                var r0_135 = 0u;
                ctx.N = (int)r0_135 < 0;
                ctx.Z = r0_135 == 0;
                ctx.R0 = r0_135;
                ctx.R13 = ctx.R13 + 84;
                var r13_155 = ctx.R13;
                var r13_156 = r13_155;
                ctx.R4 = Memory.Read32(r13_156);
                ctx.R5 = Memory.Read32(r13_156 + 4);
                ctx.R6 = Memory.Read32(r13_156 + 8);
                ctx.R7 = Memory.Read32(r13_156 + 12);
                var r14_108 = Memory.Read32(r13_156 + 16);
                // The restore passes false to SequentialSaving where the save passed true, so the
                // two five-word transfers are costed with different flags.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_156, 5, false);
                ctx.R13 = r13_155 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_108, (r14_108 & 1) != 0);
                // A popped address equal to the entry link register is a plain return. Any other
                // value is checked against the label addresses in the nested switch groups and
                // continues at the matching label.
                if ((r14_108 & ~1u) != r14_76) {
                    var r14_176 = r14_108 & ~1u;
                    if (r14_176 <= 33876804u) {
                        if (r14_176 <= 33876704u) {
                            if (r14_176 <= 33876656u) {
                                switch (r14_176) {
                                    case 33876652u: goto resume_04;
                                    case 33876656u: goto resume_05;
                                }
                            } else {
                                switch (r14_176) {
                                    case 33876674u: goto resume_07;
                                    case 33876700u: goto resume_08;
                                    case 33876704u: goto resume_09;
                                }
                            }
                        } else if (r14_176 <= 33876738u) {
                            switch (r14_176) {
                                case 33876708u: goto resume_10;
                                case 33876738u: goto resume_13;
                            }
                        } else {
                            switch (r14_176) {
                                case 33876794u: goto resume_16;
                                case 33876802u: goto resume_17;
                                case 33876804u: goto resume_18;
                            }
                        }
                    } else if (r14_176 <= 33876888u) {
                        if (r14_176 <= 33876872u) {
                            switch (r14_176) {
                                case 33876820u: goto resume_21;
                                case 33876872u: goto resume_23;
                            }
                        } else {
                            switch (r14_176) {
                                case 33876882u: goto resume_24;
                                case 33876884u: goto resume_25;
                                case 33876888u: goto resume_26;
                            }
                        }
                    } else if (r14_176 <= 33877010u) {
                        switch (r14_176) {
                            case 33877002u: goto resume_39;
                            case 33877010u: goto resume_40;
                        }
                    } else {
                        switch (r14_176) {
                            case 33877012u: goto resume_41;
                            case 33877018u: goto resume_42;
                            case 33877024u: goto resume_43;
                        }
                    }
                    // Unsigned subtraction makes this a range test for 33876598 up to 33877127. A
                    // target there that matched no label raises JumpError. Lower addresses wrap to
                    // large values and fail the test.
                    if ((r14_108 & ~1u) - 33876598u < 530) {
                        throw Recomp.JumpError("FUN_0204EA74", 33877038, r14_108);
                    }
                    // Targets outside that range run through IndirectJump. TailJump then gets the
                    // R14 value read before that call and the entry link address.
                    var r2_86 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_108);
                    Recomp.TailJump(ctx, r2_86, r14_76);
                }
                // Copies bit 0 of the popped return word into CPSR bit 5, the Thumb-state bit,
                // before returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14_108 & 0x1u) << 5), 255);
            }
        }
    }
}
