/*
 * Runs the routine at guest address 0x02047D30 against the emulated ARM9 state in ctx, charging
 * instruction and memory cycles to Scheduler.Cycles and keeping the N/Z/C/V flags in step as it
 * goes. It saves R4–R7 and the link word, reserves a 76-byte local area, and then picks one of
 * four paths from the value FUN_02045898 returns, through a table of four signed halfword offsets.
 * One path loops through FUN_0203C0D8, FUN_0203FC2C and two scans of 20-byte records at 34595932
 * before choosing among the codes 239, 240 and 241. Another reads two words from a table at
 * 34591968 and loops on FUN_02075CCC until a byte result or a FUN_0203C2F8 result of 2 ends it.
 * Each call is bracketed by PushActiveCall/PopActiveCall and an unwinding check, and the resume
 * table at the top can re-enter at any label. Paths that finish normally meet at L91, which runs a
 * fixed series of calls, returns 0 in R0 and pops the saved registers.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads nothing from R0–R3 itself: their entry values pass unchanged into the first call
        /// to FUN_020A532C. R13 must be the stack pointer and R14 the return address, and a normal
        /// return leaves R0 at 0 with R4–R7 and R13 restored.
        /// </summary>
        public static void FUN_02047D30(RecompContext ctx) // Address: 0x02047D30
        {
            // 33848624 is 0x02047D30, the address given in the comment on the signature, so the
            // entry is recorded under the routine's own address.
            Recomp.NoteEntry(33848624u);
            // Bit 0 is cleared so the value can be compared, at the end, with a popped return
            // address that is masked the same way. Bit 0 only selects ARM or Thumb state, as the
            // closing CPSR comment explains.
            uint ret = ctx.R14 & ~1u;
            // Skipped on a plain call. When a resume is pending, each label's address is offered
            // in turn to TakePendingResume, and the first one it accepts decides where execution
            // restarts. Every label from L0 to L95 has an entry. Resuming skips the prologue, so
            // it relies on the 96-byte frame already being on the stack with R13 pointing at its
            // bottom.
            if (Recomp.HasPendingResume)
            {
                // The addresses that follow call sites match the values passed to PushActiveCall
                // before those calls, so a resume lands directly after the call that was
                // interrupted.
                if (Recomp.TakePendingResume(33848632u))
                {
                    goto L0;
                }

                if (Recomp.TakePendingResume(33848638u))
                {
                    goto L1;
                }

                if (Recomp.TakePendingResume(33848644u))
                {
                    goto L2;
                }

                if (Recomp.TakePendingResume(33848650u))
                {
                    goto L3;
                }

                if (Recomp.TakePendingResume(33848662u))
                {
                    goto L4;
                }

                if (Recomp.TakePendingResume(33848670u))
                {
                    goto L5;
                }

                if (Recomp.TakePendingResume(33848688u))
                {
                    goto L6;
                }

                if (Recomp.TakePendingResume(33848694u))
                {
                    goto L7;
                }

                if (Recomp.TakePendingResume(33848714u))
                {
                    goto L8;
                }

                if (Recomp.TakePendingResume(33848726u))
                {
                    goto L9;
                }

                if (Recomp.TakePendingResume(33848730u))
                {
                    goto L10;
                }

                if (Recomp.TakePendingResume(33848734u))
                {
                    goto L11;
                }

                if (Recomp.TakePendingResume(33848748u))
                {
                    goto L12;
                }

                if (Recomp.TakePendingResume(33848756u))
                {
                    goto L13;
                }

                if (Recomp.TakePendingResume(33848766u))
                {
                    goto L14;
                }

                if (Recomp.TakePendingResume(33848782u))
                {
                    goto L15;
                }

                if (Recomp.TakePendingResume(33848788u))
                {
                    goto L16;
                }

                if (Recomp.TakePendingResume(33848796u))
                {
                    goto L17;
                }

                if (Recomp.TakePendingResume(33848798u))
                {
                    goto L18;
                }

                if (Recomp.TakePendingResume(33848802u))
                {
                    goto L19;
                }

                if (Recomp.TakePendingResume(33848812u))
                {
                    goto L20;
                }

                if (Recomp.TakePendingResume(33848822u))
                {
                    goto L21;
                }

                if (Recomp.TakePendingResume(33848826u))
                {
                    goto L22;
                }

                if (Recomp.TakePendingResume(33848850u))
                {
                    goto L23;
                }

                if (Recomp.TakePendingResume(33848862u))
                {
                    goto L24;
                }

                if (Recomp.TakePendingResume(33848870u))
                {
                    goto L25;
                }

                if (Recomp.TakePendingResume(33848876u))
                {
                    goto L26;
                }

                if (Recomp.TakePendingResume(33848884u))
                {
                    goto L27;
                }

                if (Recomp.TakePendingResume(33848892u))
                {
                    goto L28;
                }

                if (Recomp.TakePendingResume(33848910u))
                {
                    goto L29;
                }

                if (Recomp.TakePendingResume(33848912u))
                {
                    goto L30;
                }

                if (Recomp.TakePendingResume(33848918u))
                {
                    goto L31;
                }

                if (Recomp.TakePendingResume(33848926u))
                {
                    goto L32;
                }

                if (Recomp.TakePendingResume(33848932u))
                {
                    goto L33;
                }

                if (Recomp.TakePendingResume(33848936u))
                {
                    goto L34;
                }

                if (Recomp.TakePendingResume(33848944u))
                {
                    goto L35;
                }

                if (Recomp.TakePendingResume(33848950u))
                {
                    goto L36;
                }

                if (Recomp.TakePendingResume(33848962u))
                {
                    goto L37;
                }

                if (Recomp.TakePendingResume(33848972u))
                {
                    goto L38;
                }

                if (Recomp.TakePendingResume(33848988u))
                {
                    goto L39;
                }

                if (Recomp.TakePendingResume(33848992u))
                {
                    goto L40;
                }

                if (Recomp.TakePendingResume(33849006u))
                {
                    goto L41;
                }

                if (Recomp.TakePendingResume(33849016u))
                {
                    goto L42;
                }

                if (Recomp.TakePendingResume(33849022u))
                {
                    goto L43;
                }

                if (Recomp.TakePendingResume(33849032u))
                {
                    goto L44;
                }

                if (Recomp.TakePendingResume(33849038u))
                {
                    goto L45;
                }

                if (Recomp.TakePendingResume(33849046u))
                {
                    goto L46;
                }

                if (Recomp.TakePendingResume(33849056u))
                {
                    goto L47;
                }

                if (Recomp.TakePendingResume(33849066u))
                {
                    goto L48;
                }

                if (Recomp.TakePendingResume(33849076u))
                {
                    goto L49;
                }

                if (Recomp.TakePendingResume(33849082u))
                {
                    goto L50;
                }

                if (Recomp.TakePendingResume(33849094u))
                {
                    goto L51;
                }

                if (Recomp.TakePendingResume(33849096u))
                {
                    goto L52;
                }

                if (Recomp.TakePendingResume(33849104u))
                {
                    goto L53;
                }

                if (Recomp.TakePendingResume(33849114u))
                {
                    goto L54;
                }

                if (Recomp.TakePendingResume(33849116u))
                {
                    goto L55;
                }

                if (Recomp.TakePendingResume(33849130u))
                {
                    goto L56;
                }

                if (Recomp.TakePendingResume(33849134u))
                {
                    goto L57;
                }

                if (Recomp.TakePendingResume(33849138u))
                {
                    goto L58;
                }

                if (Recomp.TakePendingResume(33849140u))
                {
                    goto L59;
                }

                if (Recomp.TakePendingResume(33849144u))
                {
                    goto L60;
                }

                if (Recomp.TakePendingResume(33849154u))
                {
                    goto L61;
                }

                if (Recomp.TakePendingResume(33849160u))
                {
                    goto L62;
                }

                if (Recomp.TakePendingResume(33849168u))
                {
                    goto L63;
                }

                if (Recomp.TakePendingResume(33849172u))
                {
                    goto L64;
                }

                if (Recomp.TakePendingResume(33849194u))
                {
                    goto L65;
                }

                if (Recomp.TakePendingResume(33849202u))
                {
                    goto L66;
                }

                if (Recomp.TakePendingResume(33849204u))
                {
                    goto L67;
                }

                if (Recomp.TakePendingResume(33849220u))
                {
                    goto L68;
                }

                if (Recomp.TakePendingResume(33849234u))
                {
                    goto L69;
                }

                if (Recomp.TakePendingResume(33849240u))
                {
                    goto L70;
                }

                if (Recomp.TakePendingResume(33849248u))
                {
                    goto L71;
                }

                if (Recomp.TakePendingResume(33849254u))
                {
                    goto L72;
                }

                if (Recomp.TakePendingResume(33849262u))
                {
                    goto L73;
                }

                if (Recomp.TakePendingResume(33849270u))
                {
                    goto L74;
                }

                if (Recomp.TakePendingResume(33849276u))
                {
                    goto L75;
                }

                if (Recomp.TakePendingResume(33849278u))
                {
                    goto L76;
                }

                if (Recomp.TakePendingResume(33849294u))
                {
                    goto L77;
                }

                if (Recomp.TakePendingResume(33849314u))
                {
                    goto L78;
                }

                if (Recomp.TakePendingResume(33849318u))
                {
                    goto L79;
                }

                if (Recomp.TakePendingResume(33849324u))
                {
                    goto L80;
                }

                if (Recomp.TakePendingResume(33849328u))
                {
                    goto L81;
                }

                if (Recomp.TakePendingResume(33849332u))
                {
                    goto L82;
                }

                if (Recomp.TakePendingResume(33849342u))
                {
                    goto L83;
                }

                if (Recomp.TakePendingResume(33849348u))
                {
                    goto L84;
                }

                if (Recomp.TakePendingResume(33849356u))
                {
                    goto L85;
                }

                if (Recomp.TakePendingResume(33849366u))
                {
                    goto L86;
                }

                if (Recomp.TakePendingResume(33849370u))
                {
                    goto L87;
                }

                if (Recomp.TakePendingResume(33849382u))
                {
                    goto L88;
                }

                if (Recomp.TakePendingResume(33849388u))
                {
                    goto L89;
                }

                if (Recomp.TakePendingResume(33849390u))
                {
                    goto L90;
                }

                // The step from 33849390 to 33849552 spans the literal words charged by the
                // ReadWordCycles calls below (33849400 to 33849548), which is why no label falls
                // inside that range.
                if (Recomp.TakePendingResume(33849552u))
                {
                    goto L91;
                }

                if (Recomp.TakePendingResume(33849556u))
                {
                    goto L92;
                }

                if (Recomp.TakePendingResume(33849562u))
                {
                    goto L93;
                }

                if (Recomp.TakePendingResume(33849568u))
                {
                    goto L94;
                }

                if (Recomp.TakePendingResume(33849574u))
                {
                    goto L95;
                }
            }

            // Charges for the instruction fetches before any work is done, then records the block
            // so the event check below compares against a current cycle count.
            Scheduler.Cycles += CPUTiming.FetchCycles(33848608u, 4, true);
Recomp.NoteBlock(ctx, 33848624u);
            // Pending events run only once the cycle counter reaches NextEvent. The same check
            // opens L5, L9, L18, L28, L38 and L76, which are the targets of every backward jump,
            // so each turn of every loop passes one of these checks.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848624u);
            }

            // Stores R4, R5, R6, R7 and R14 as five ascending words below the incoming stack
            // pointer, 20 bytes in total. L95 reads them back in the same order at the same
            // offsets.
            uint spC = ctx.R13;
            uint spTop = spC - 20u;
            Memory.Write32(spTop, ctx.R4);
            Memory.Write32(spTop + 4u, ctx.R5);
            Memory.Write32(spTop + 8u, ctx.R6);
            Memory.Write32(spTop + 12u, ctx.R7);
            Memory.Write32(spTop + 16u, ctx.R14);
            // The store-multiple timing is subtracted, not added, after the fetch cost has already
            // been counted above.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spTop, 5, true);
            ctx.R13 = spC - 20u;
            // After the pushes, 76 more bytes are reserved, so the frame is 96 bytes. SP+0, +4 and
            // +8 take stack arguments, SP+12 is a byte slot, SP+16, +20, +24, +28, +44 and +60 are
            // passed as pointers, and SP+76 to +95 hold the saved registers.
            ctx.R13 = ctx.R13 - 76u;
            // R14 is set to 33848633: the call-site address 33848632 plus 1, so bit 0 marks a
            // Thumb return. The same even address goes to PushActiveCall and to the unwinding
            // check after the call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33848633u;
            Recomp.PushActiveCall(33848632u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // When the callee starts unwinding and this site is not where the unwind should stop,
            // the method returns at once and leaves its frame in place. A later entry then comes
            // back through the resume table to L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848632u))
            {
                return;
            }

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848608u, 3, true);
            // A move of 1 that also sets N and Z, as a flag-setting move would. The three calls
            // that follow pass R0 = 1 to FUN_0205C7B4, FUN_0205C264 and FUN_0205C7B4 again. The
            // exit path at L92–L94 calls the same two routines with 0.
            uint r0_1 = 1u;
            ctx.N = (int)r0_1 < 0;
            ctx.Z = r0_1 == 0u;
            ctx.R0 = r0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33848639u;
            Recomp.PushActiveCall(33848638u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848638u))
            {
                return;
            }

        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848608u, 1, true) + CPUTiming.FetchCycles(33848640u, 2, true);
            uint r0_2 = 1u;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0u;
            ctx.R0 = r0_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33848645u;
            Recomp.PushActiveCall(33848644u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848644u))
            {
                return;
            }

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848640u, 3, true);
            uint r0_3 = 1u;
            ctx.N = (int)r0_3 < 0;
            ctx.Z = r0_3 == 0u;
            ctx.R0 = r0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33848651u;
            Recomp.PushActiveCall(33848650u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848650u))
            {
                return;
            }

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848640u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            // The halfword at 34590188+2 is cleared here. Every path into L91 first stores 1
            // there, either directly or from R4 when R4 holds 1. The halfword at 34590188+4 is
            // read below as the bound of both record scans.
            ctx.R0 = 34590188u;
            uint r1_0 = 0u;
            ctx.N = (int)r1_0 < 0;
            ctx.Z = r1_0 == 0u;
            ctx.R1 = r1_0;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849404u);
            // Each literal word loaded into R0 before FUN_0203C160 or FUN_0203C0D8 in this method
            // is only handed on in R0. No other code here uses its value.
            ctx.R0 = 810846339u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33848663u;
            Recomp.PushActiveCall(33848662u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848662u))
            {
                return;
            }

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848640u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849408u);
            // R5, R6 and R7 hold three constants that become R0–R2 for FUN_02045898 at L5, and
            // they stay unchanged while L88 loops back there. R4 = 0 supplies the zero stack words
            // and zeroed slots used below.
            ctx.R5 = 4228471398u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849412u);
            ctx.R6 = 1694501852u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849416u);
            ctx.R7 = 302463818u;
            ctx.R4 = 0u;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848640u, 1, true) + CPUTiming.FetchCycles(33848672u, 8,
                        true);
// Head of the retry loop. L89 jumps back here after the L88 case of the table.
Recomp.NoteBlock(ctx, 33848670u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848670u);
            }

            // In the ARM procedure call standard, arguments beyond R0–R3 are passed at the stack
            // pointer. So FUN_02045898 receives three zero words at SP+0, +4 and +8, in addition
            // to R3 and the values copied from R5–R7.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849420u);
            ctx.R3 = 484180843u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            // Adding zero copies R7 into R2 while setting flags. C and V always come out false,
            // and N and Z describe the copied value. The same idiom appears throughout the method
            // as a flag-setting move.
            uint r2_0 = ctx.R7;
            uint r3_0 = 0u;
            uint r0_4 = r2_0 + r3_0;
            ctx.N = (int)r0_4 < 0;
            ctx.Z = r0_4 == 0u;
            ctx.C = r0_4 < r2_0;
            ctx.V = ((int)(((r2_0 ^ r0_4) & (r3_0 ^ r0_4)))) < 0;
            ctx.R2 = r0_4;
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839256u, true);
            ctx.R14 = 33848689u;
            Recomp.PushActiveCall(33848688u);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848688u))
            {
                return;
            }

        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848672u, 2, true);
            // The result is compared with 3 as an unsigned number, so negative results count as
            // very large values.
            uint r0_5 = ctx.R0;
            uint r1_1 = 3u;
            uint r0_6 = r0_5 - r1_1;
            ctx.Z = r0_6 == 0u;
            ctx.C = r0_5 >= r1_1;
            ctx.V = ((int)(((r0_5 ^ r1_1) & (r0_5 ^ r0_6)))) < 0;
            // C clear or Z set means R0 is at most 3 unsigned, and only then is the jump table
            // used. For example, R0 = 2 clears C and R0 = 3 sets Z, so both continue. R0 = 4 or R0
            // = 0xFFFFFFFF set C without Z and go to L90.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848694u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848672u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33849390u, true);
                goto L90;
            }

        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848672u, 5, true) + CPUTiming.FetchCycles(33848704u, 1,
                        true);
            // Doubles the index for halfword entries. With the addition of 33848700 and the load
            // at +6, the entry is read from 33848706 + 2*R0, so indexes 0 to 3 read 33848706
            // through 33848712.
            uint r0_7 = ctx.R0;
            uint r0_8 = ctx.R0;
            uint r0_9 = r0_7 + r0_8;
            ctx.V = ((int)(((r0_7 ^ r0_9) & (r0_8 ^ r0_9)))) < 0;
            ctx.R0 = r0_9;
            ctx.R0 = ctx.R0 + 33848700u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the loaded
            // halfword, so table offsets can be negative.
            ctx.R0 = ctx.R0 << 16;
            uint r0_10 = ((uint)(((int)ctx.R0) >> 16));
            ctx.N = (int)r0_10 < 0;
            ctx.Z = r0_10 == 0u;
            // C takes bit 15 of the value before the arithmetic shift, which is the last bit
            // shifted out.
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = r0_10;
            // The target is the offset added to 33848708, which is the table instruction's address
            // 33848704 plus 4. An offset of 6 gives 33848714 (L8), 464 gives L64, 674 gives L88
            // and 682 gives L90.
            uint r15_0 = 33848708u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(r15_0, true);
            // Bit 0 of the target is masked off. Any target other than the four cases throws
            // SwitchError, carrying the table's address and the computed value.
            switch (r15_0 & ~1u)
{
                case 33848714u:
                    goto L8;
                case 33849172u:
                    goto L64;
                case 33849382u:
                    goto L88;
                case 33849390u:
                    goto L90;
            }
            throw Recomp.SwitchError("FUN_02047D30", 33848704u, r15_0);

        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848704u, 6, true);
            // MVN of 0 stores 0xFFFFFFFF at SP+16. SP+16 is later passed as R2 to FUN_0203FC2C.
            // SP+20 and SP+40 are zeroed from R4.
            ctx.R0 = 0u;
            uint r0_11 = ~ctx.R0;
            ctx.N = (int)r0_11 < 0;
            ctx.Z = r0_11 == 0u;
            ctx.R0 = r0_11;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849424u);
            ctx.R0 = 1077836812u;
            Memory.Write32(ctx.R13 + 20u, ctx.R4);
            Memory.Write32(ctx.R13 + 40u, ctx.R4);
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848704u, 2, true);
// Head of the outer loop of this path. L16 and L63 jump back here after placing a new literal in
// R0 for FUN_0203C0D8.
Recomp.NoteBlock(ctx, 33848726u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848726u);
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33848731u;
            Recomp.PushActiveCall(33848730u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848730u))
            {
                return;
            }

        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848704u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33805144u, true);
            ctx.R14 = 33848735u;
            Recomp.PushActiveCall(33848734u);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848734u))
            {
                return;
            }

        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848704u, 1, true) + CPUTiming.FetchCycles(33848736u, 1,
                        true);
            // A zero result from FUN_0203D358 ends this path: the halfword at 34590188+2 is set to
            // 1, a literal goes into R0, and control goes to the shared exit at L91. Any other
            // value continues at L12.
            uint r0_12 = ctx.R0;
            uint r1_2 = 0u;
            uint r0_13 = r0_12 - r1_2;
            ctx.Z = r0_13 == 0u;
            ctx.C = r0_12 >= r1_2;
            ctx.V = ((int)(((r0_12 ^ r1_2) & (r0_12 ^ r0_13)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848748u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848736u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
                ctx.R0 = 34590188u;
                uint r1_3 = 1u;
                ctx.N = (int)r1_3 < 0;
                ctx.Z = r1_3 == 0u;
                ctx.R1 = r1_3;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849428u);
                ctx.R0 = 3966536493u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
                goto L91;
            }

        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848736u, 4, true);
            // Both R0 and R4 become 1. R4 keeps that value, and it is what L13 stores into the
            // halfword at 34590188+2 when FUN_02040428 returns a negative value.
            ctx.R0 = 1u;
            uint r4_0 = 1u;
            ctx.N = (int)r4_0 < 0;
            ctx.Z = r4_0 == 0u;
            ctx.R4 = r4_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33817640u, true);
            ctx.R14 = 33848757u;
            Recomp.PushActiveCall(33848756u);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848756u))
            {
                return;
            }

        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848736u, 2, true);
            uint r0_14 = ctx.R0;
            uint r1_4 = 0u;
            uint r0_15 = r0_14 + r1_4;
            ctx.N = (int)r0_15 < 0;
            ctx.Z = r0_15 == 0u;
            ctx.C = r0_15 < r0_14;
            ctx.V = ((int)(((r0_14 ^ r0_15) & (r1_4 ^ r0_15)))) < 0;
            // The result of FUN_02040428 stays in R7 as the index passed to FUN_0203CD8C at L15
            // and L61 and to FUN_0203FC2C at L19. A negative value ends the path through L21
            // instead.
            ctx.R7 = r0_15;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848766u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848736u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
                ctx.R0 = 34590188u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33848822u, true);
                goto L21;
            }

        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848736u, 1, true) + CPUTiming.FetchCycles(33848768u, 7,
                        true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849432u);
            ctx.R0 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849436u);
            ctx.R1 = 35265420u;
            // R1 becomes 35265420 + R7*598. For example, R7 = 2 gives 35265420 + 1196 = 35266616.
            // The address is saved at SP+20, where L22/L23 later use it as a base, and is passed
            // with R0 = 13 to FUN_02025A28.
            uint r4_1 = ctx.R7 * ctx.R0;
            ctx.R0 = r4_1;
            uint r1_5 = ctx.R1;
            uint r0_16 = ctx.R0;
            uint r1_6 = r1_5 + r0_16;
            ctx.C = r1_6 < r1_5;
            ctx.V = ((int)(((r1_5 ^ r1_6) & (r0_16 ^ r1_6)))) < 0;
            ctx.R1 = r1_6;
            uint r0_17 = 13u;
            ctx.N = (int)r0_17 < 0;
            ctx.Z = r0_17 == 0u;
            ctx.R0 = r0_17;
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33848783u;
            Recomp.PushActiveCall(33848782u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848782u))
            {
                return;
            }

        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848768u, 3, true);
            // Passes the saved index in R7 to FUN_0203CD8C. A zero result reloads R0 and returns
            // to L9, and any other value continues at L17.
            uint r0_18 = ctx.R7;
            uint r1_7 = 0u;
            uint r0_19 = r0_18 + r1_7;
            ctx.N = (int)r0_19 < 0;
            ctx.Z = r0_19 == 0u;
            ctx.C = r0_19 < r0_18;
            ctx.V = ((int)(((r0_18 ^ r0_19) & (r1_7 ^ r0_19)))) < 0;
            ctx.R0 = r0_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(33803660u, true);
            ctx.R14 = 33848789u;
            Recomp.PushActiveCall(33848788u);
            Funcs.FUN_0203CD8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848788u))
            {
                return;
            }

        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848768u, 2, true);
            uint r0_20 = ctx.R0;
            uint r1_8 = 0u;
            uint r0_21 = r0_20 - r1_8;
            ctx.N = (int)r0_21 < 0;
            ctx.Z = r0_21 == 0u;
            ctx.C = r0_20 >= r1_8;
            ctx.V = ((int)(((r0_20 ^ r1_8) & (r0_20 ^ r0_21)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848796u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848768u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849440u);
                ctx.R0 = 2922388768u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33848726u, true);
                goto L9;
            }

        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848768u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849444u);
            ctx.R0 = 3644272054u;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848768u, 1, true) + CPUTiming.FetchCycles(33848800u, 1,
                        true);
// Head of the inner loop. L31, L34 and L62 jump back here, each with its own literal in R0 for
// FUN_0203C0D8.
Recomp.NoteBlock(ctx, 33848798u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848798u);
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33848803u;
            Recomp.PushActiveCall(33848802u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848802u))
            {
                return;
            }

        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848800u, 5, true);
            // FUN_0203FC2C receives R0 = 0, R1 = the index from R7, and R2 = SP+16, the word set
            // to 0xFFFFFFFF at L8.
            ctx.R0 = 0u;
            uint r0_22 = ctx.R7;
            uint r1_9 = 0u;
            uint r0_23 = r0_22 + r1_9;
            ctx.N = (int)r0_23 < 0;
            ctx.Z = r0_23 == 0u;
            ctx.C = r0_23 < r0_22;
            ctx.V = ((int)(((r0_22 ^ r0_23) & (r1_9 ^ r0_23)))) < 0;
            ctx.R1 = r0_23;
            ctx.R2 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33815596u, true);
            ctx.R14 = 33848813u;
            Recomp.PushActiveCall(33848812u);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848812u))
            {
                return;
            }

        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848800u, 2, true);
            uint r0_24 = ctx.R0;
            uint r1_10 = 0u;
            uint r0_25 = r0_24 - r1_10;
            ctx.N = (int)r0_25 < 0;
            ctx.C = r0_24 >= r1_10;
            ctx.V = ((int)(((r0_24 ^ r1_10) & (r0_24 ^ r0_25)))) < 0;
            // N equal to V is the signed "greater or equal" test against 0. Zero or positive
            // results go to L22, and negative ones set the halfword at 34590188+2 to 1 and exit
            // through L21.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848826u, true);
                goto L22;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33848800u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R0 = 34590188u;
            uint r1_11 = 1u;
            ctx.N = (int)r1_11 < 0;
            ctx.Z = r1_11 == 0u;
            ctx.R1 = r1_11;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848800u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849448u);
            ctx.R0 = 926502042u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
            goto L91;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848800u, 3, true) + CPUTiming.FetchCycles(33848832u, 3,
                        true);
            // Splits the result into two sign-extended bytes. R1 gets bits 0–7 and R0 gets bits
            // 8–15. For example, 0x0105 gives R1 = 5 and R0 = 1, which goes to L23, while 0x0003
            // gives R1 = 3 and R0 = 0, which takes the branch below.
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = ((uint)(((int)ctx.R0) >> 8));
            ctx.R0 = ctx.R0 << 24;
            ctx.R1 = ((uint)(((int)ctx.R1) >> 24));
            uint r0_26 = ((uint)(((int)ctx.R0) >> 24));
            ctx.Z = r0_26 == 0u;
            ctx.R0 = r0_26;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848850u, true);
            }
            else
            {
                // When the high byte is zero, R5 is the halfword at base + R1*20 + 20, where base
                // is the address saved at SP+20. For example, R1 = 3 reads base + 80.
                Scheduler.Cycles += CPUTiming.FetchCycles(33848832u, 6, true);
                ctx.R0 = 20u;
                ctx.R2 = Loads.Word(ctx.R13 + 20u);
                uint r0_27 = ctx.R1 * ctx.R0;
                ctx.R0 = r0_27;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R5 = Loads.Halfword(ctx.R0 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33848862u, true);
                goto L24;
            }

        // When the high byte is nonzero, the same 20-byte stride is used with an extra 200. For
        // example, R1 = 3 reads base + 260.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848832u, 6, true);
            ctx.R0 = 20u;
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            uint r0_28 = ctx.R1 * ctx.R0;
            ctx.R0 = r0_28;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R5 = Loads.Halfword(ctx.R0);
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848832u, 1, true) + CPUTiming.FetchCycles(33848864u, 3,
                        true);
            // The halfword in R5 goes with the buffer at SP+28 to FUN_0203C8C0. L25 passes the
            // same buffer to FUN_020750A0, and L26 passes that result as R1, with R0 = 10, to
            // FUN_02025A28.
            ctx.R0 = ctx.R13 + 28u;
            uint r0_29 = ctx.R5;
            uint r1_12 = 0u;
            uint r1_13 = r0_29 + r1_12;
            ctx.N = (int)r1_13 < 0;
            ctx.Z = r1_13 == 0u;
            ctx.C = r1_13 < r0_29;
            ctx.V = ((int)(((r0_29 ^ r1_13) & (r1_12 ^ r1_13)))) < 0;
            ctx.R1 = r1_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33848871u;
            Recomp.PushActiveCall(33848870u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848870u))
            {
                return;
            }

        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848864u, 3, true);
            ctx.R0 = ctx.R13 + 28u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 33848877u;
            Recomp.PushActiveCall(33848876u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848876u))
            {
                return;
            }

        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848864u, 4, true);
            uint r0_30 = ctx.R0;
            uint r1_14 = 0u;
            uint r1_15 = r0_30 + r1_14;
            ctx.C = r1_15 < r0_30;
            ctx.V = ((int)(((r0_30 ^ r1_15) & (r1_14 ^ r1_15)))) < 0;
            ctx.R1 = r1_15;
            uint r0_31 = 10u;
            ctx.N = (int)r0_31 < 0;
            ctx.Z = r0_31 == 0u;
            ctx.R0 = r0_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33848885u;
            Recomp.PushActiveCall(33848884u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848884u))
            {
                return;
            }

        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848864u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            // Starts a linear scan. R0 is the index from 0, and R1 is the count read from the
            // halfword at 34590188+4. Entry goes straight to the bound test at L30, so a count of
            // 0 makes no comparisons.
            ctx.R1 = 34590188u;
            ctx.R0 = 0u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33848912u, true);
            goto L30;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848864u, 2, true) + CPUTiming.FetchCycles(33848896u, 5,
                        true);
Recomp.NoteBlock(ctx, 33848892u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848892u);
            }

            // Record i sits at 34595932 + i*20. For example, i = 3 reads the signed halfword at
            // 34595992 and compares it with R5.
            ctx.R2 = 20u;
            ctx.R3 = ctx.R0;
            uint r2_1 = ctx.R2 * ctx.R3;
            ctx.R3 = r2_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849452u);
            ctx.R2 = 34595932u;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
            uint r2_2 = ctx.R2 - ctx.R5;
            ctx.Z = r2_2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848910u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 2, true);
                // On a match, R0 = 1 means found and the scan stops.
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33848918u, true);
                goto L31;
            }

        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 2, true);
            uint r0_32 = ctx.R0;
            uint r1_16 = ctx.R1;
            uint r0_33 = r0_32 - r1_16;
            ctx.N = (int)r0_33 < 0;
            ctx.V = ((int)(((r0_32 ^ r1_16) & (r0_32 ^ r0_33)))) < 0;
            // N different from V is the signed "less than" test, so the loop runs while R0 < R1.
            // When it ends without a match, R0 is set to 0 just below.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848892u, true);
                goto L28;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 1, true);
            ctx.R0 = 0u;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 2, true);
            uint r0_34 = ctx.R0;
            uint r1_17 = 0u;
            uint r0_35 = r0_34 - r1_17;
            ctx.N = (int)r0_35 < 0;
            ctx.Z = r0_35 == 0u;
            ctx.C = r0_34 >= r1_17;
            ctx.V = ((int)(((r0_34 ^ r1_17) & (r0_34 ^ r0_35)))) < 0;
            // Zero means R5 was not in the records: a literal goes into R0 and the loop returns to
            // L18. A match continues at L32.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848926u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849456u);
                ctx.R0 = 1233661991u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33848798u, true);
                goto L18;
            }

        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848896u, 1, true) + CPUTiming.FetchCycles(33848928u, 2,
                        true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849460u);
            ctx.R0 = 1049559217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33848933u;
            Recomp.PushActiveCall(33848932u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848932u))
            {
                return;
            }

        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848928u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33848937u;
            Recomp.PushActiveCall(33848936u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848936u))
            {
                return;
            }

        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848928u, 2, true);
            uint r0_36 = ctx.R0;
            uint r1_18 = 2u;
            uint r0_37 = r0_36 - r1_18;
            ctx.N = (int)r0_37 < 0;
            ctx.Z = r0_37 == 0u;
            ctx.C = r0_36 >= r1_18;
            ctx.V = ((int)(((r0_36 ^ r1_18) & (r0_36 ^ r0_37)))) < 0;
            // A result of 2 from FUN_0203C2F8 sends the loop back to L18 with another literal. Any
            // other value goes on to L35.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848944u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848928u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849464u);
                ctx.R0 = 1581812052u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33848798u, true);
                goto L18;
            }

        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848928u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849468u);
            ctx.R0 = 693090754u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33848951u;
            Recomp.PushActiveCall(33848950u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848950u))
            {
                return;
            }

        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848928u, 5, true) + CPUTiming.FetchCycles(33848960u, 1,
                        true);
            // FUN_020762D4 receives R0 = SP+20, R1 = the matched halfword in R5, and R2 =
            // 0xFFFFFFFF (MVN of 0).
            ctx.R2 = 0u;
            ctx.R0 = ctx.R13 + 20u;
            uint r0_38 = ctx.R5;
            uint r1_19 = 0u;
            uint r0_39 = r0_38 + r1_19;
            ctx.C = r0_39 < r0_38;
            ctx.V = ((int)(((r0_38 ^ r0_39) & (r1_19 ^ r0_39)))) < 0;
            ctx.R1 = r0_39;
            uint r2_3 = ~ctx.R2;
            ctx.N = (int)r2_3 < 0;
            ctx.Z = r2_3 == 0u;
            ctx.R2 = r2_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038484u, true);
            ctx.R14 = 33848963u;
            Recomp.PushActiveCall(33848962u);
            Funcs.FUN_020762D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33848962u))
            {
                return;
            }

        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848960u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R1 = 34590188u;
            // A second scan with the same bound and comparison as L27–L31, but this one keeps the
            // index. R4 is also reset to 0, and it stays 0 unless a threshold test below sets it.
            ctx.R4 = 0u;
            ctx.R0 = 0u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33848988u, true);
            goto L39;
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848960u, 7, true);
Recomp.NoteBlock(ctx, 33848972u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33848972u);
            }

            ctx.R2 = 20u;
            ctx.R3 = ctx.R0;
            uint r2_4 = ctx.R2 * ctx.R3;
            ctx.R3 = r2_4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849452u);
            ctx.R2 = 34595932u;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
            uint r2_5 = ctx.R2 - ctx.R5;
            ctx.Z = r2_5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848992u, true);
                goto L40;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33848960u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848960u, 2, true);
            uint r0_40 = ctx.R0;
            uint r1_20 = ctx.R1;
            uint r0_41 = r0_40 - r1_20;
            ctx.N = (int)r0_41 < 0;
            ctx.V = ((int)(((r0_40 ^ r1_20) & (r0_40 ^ r0_41)))) < 0;
            // If no record matches, the loop ends with R0 equal to the count. L40 then addresses
            // the slot just past the last record; for example, a count of 4 gives 34595932 + 80.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33848972u, true);
                goto L38;
            }

        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848992u, 7, true);
            // R6 becomes the record address 34595932 + R0*20. For example, R0 = 2 gives 34595972.
            // The fields of this record are read at offsets 2 through 18 below.
            ctx.R1 = 20u;
            uint r1_21 = ctx.R0 * ctx.R1;
            ctx.R1 = r1_21;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849452u);
            ctx.R0 = 34595932u;
            uint r0_42 = ctx.R0;
            uint r1_22 = ctx.R1;
            uint r6_0 = r0_42 + r1_22;
            ctx.C = r6_0 < r0_42;
            ctx.V = ((int)(((r0_42 ^ r6_0) & (r1_22 ^ r6_0)))) < 0;
            ctx.R6 = r6_0;
            // Up to three tries follow, each making a new call to FUN_02034920 with 100. Its
            // result is compared unsigned with the halfwords at R6+14, R6+8 and R6+2, and the
            // first result below its field sets R4 to 239, 240 or 241.
            uint r0_43 = 100u;
            ctx.N = (int)r0_43 < 0;
            ctx.Z = r0_43 == 0u;
            ctx.R0 = r0_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 33849007u;
            Recomp.PushActiveCall(33849006u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849006u))
            {
                return;
            }

        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848992u, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R6 + 14u);
            uint r0_44 = ctx.R0;
            uint r1_23 = ctx.R1;
            uint r0_45 = r0_44 - r1_23;
            ctx.C = r0_44 >= r1_23;
            ctx.V = ((int)(((r0_44 ^ r1_23) & (r0_44 ^ r0_45)))) < 0;
            // C set means the result is at least the field value (unsigned), so the next try runs.
            // C clear sets R4 = 239 and skips the remaining tries.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849016u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33848992u, 2, true);
                ctx.R4 = 239u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33849046u, true);
                goto L46;
            }

        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848992u, 3, true);
            uint r0_46 = 100u;
            ctx.N = (int)r0_46 < 0;
            ctx.Z = r0_46 == 0u;
            ctx.R0 = r0_46;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 33849023u;
            Recomp.PushActiveCall(33849022u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849022u))
            {
                return;
            }

        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(33848992u, 1, true) + CPUTiming.FetchCycles(33849024u, 2,
                        true);
            ctx.R1 = Loads.Halfword(ctx.R6 + 8u);
            uint r0_47 = ctx.R0;
            uint r1_24 = ctx.R1;
            uint r0_48 = r0_47 - r1_24;
            ctx.C = r0_47 >= r1_24;
            ctx.V = ((int)(((r0_47 ^ r1_24) & (r0_47 ^ r0_48)))) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849032u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 2, true);
                ctx.R4 = 240u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33849046u, true);
                goto L46;
            }

        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 3, true);
            uint r0_49 = 100u;
            ctx.N = (int)r0_49 < 0;
            ctx.Z = r0_49 == 0u;
            ctx.R0 = r0_49;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 33849039u;
            Recomp.PushActiveCall(33849038u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849038u))
            {
                return;
            }

        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R6 + 2u);
            uint r0_50 = ctx.R0;
            uint r1_25 = ctx.R1;
            ctx.C = r0_50 >= r1_25;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849046u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 1, true);
                ctx.R4 = 241u;
            }

        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 2, true);
            // R4 selects a pair of fields. 241 reads +6 and +4, 240 reads +12 and +10, 239 reads
            // +18 and +16, and any other value sets both R4 and R5 to 0.
            uint r0_51 = ctx.R4 - 241u;
            ctx.Z = r0_51 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849056u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849024u, 3, true);
                // R5 must be loaded before R6, because R6 is the record pointer. Loading R6 first
                // would replace the base before the second field is read.
                ctx.R5 = Loads.Halfword(ctx.R6 + 6u);
                ctx.R6 = Loads.Halfword(ctx.R6 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33849082u, true);
                goto L50;
            }

        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 2, true);
            uint r0_52 = ctx.R4 - 240u;
            ctx.Z = r0_52 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849066u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 3, true);
                ctx.R5 = Loads.Halfword(ctx.R6 + 12u);
                ctx.R6 = Loads.Halfword(ctx.R6 + 10u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33849082u, true);
                goto L50;
            }

        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 2, true);
            uint r0_53 = ctx.R4 - 239u;
            ctx.Z = r0_53 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849076u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 3, true);
                ctx.R5 = Loads.Halfword(ctx.R6 + 18u);
                ctx.R6 = Loads.Halfword(ctx.R6 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33849082u, true);
                goto L50;
            }

        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 3, true);
            ctx.R4 = 0u;
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849096u, true);
            goto L52;
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 2, true);
            // When the two fields are equal, R5 keeps that value and no call is made. Otherwise R5
            // becomes R6 plus the value returned for R5's low halfword.
            uint r0_54 = ctx.R5;
            uint r1_26 = ctx.R6;
            uint r0_55 = r0_54 - r1_26;
            ctx.Z = r0_55 == 0u;
            ctx.V = ((int)(((r0_54 ^ r1_26) & (r0_54 ^ r0_55)))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849096u, true);
                goto L52;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33849056u, 1, true) + CPUTiming.FetchCycles(33849088u, 3,
                        true);
            // A left shift by 16 followed by a logical right shift by 16 keeps only the low 16
            // bits. For example, 0x00012345 becomes 0x2345.
            ctx.R0 = ctx.R5 << 16;
            uint r0_56 = ctx.R0 >> 16;
            ctx.N = (int)r0_56 < 0;
            ctx.Z = r0_56 == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = r0_56;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 33849095u;
            Recomp.PushActiveCall(33849094u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849094u))
            {
                return;
            }

        L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 1, true);
            // For example, R6 = 5 and a result of 3 give R5 = 8.
            ctx.R5 = ctx.R0 + ctx.R6;
        L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 4, true);
            // FUN_02025A68 receives R0 = 1 and R1 = R5, whether R5 came from the table pair, from
            // the call above, or is 0 from L49.
            ctx.R0 = 1u;
            uint r0_57 = ctx.R5;
            uint r1_27 = 0u;
            uint r1_28 = r0_57 + r1_27;
            ctx.N = (int)r1_28 < 0;
            ctx.Z = r1_28 == 0u;
            ctx.C = r1_28 < r0_57;
            ctx.V = ((int)(((r0_57 ^ r1_28) & (r1_27 ^ r1_28)))) < 0;
            ctx.R1 = r1_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33849105u;
            Recomp.PushActiveCall(33849104u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849104u))
            {
                return;
            }

        L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 2, true);
            uint r0_58 = ctx.R5;
            uint r1_29 = 0u;
            uint r0_59 = r0_58 - r1_29;
            ctx.N = (int)r0_59 < 0;
            ctx.Z = r0_59 == 0u;
            ctx.C = r0_58 >= r1_29;
            ctx.V = ((int)(((r0_58 ^ r1_29) & (r0_58 ^ r0_59)))) < 0;
            // When R5 is 0, R0 gets a literal for FUN_0203C0D8, and L54 then skips the
            // FUN_02075C14 call and goes to L61. Nonzero values go to L55.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849116u, true);
                goto L55;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849472u);
            ctx.R0 = 2957437048u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33849115u;
            Recomp.PushActiveCall(33849114u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849114u))
            {
                return;
            }

        L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33849154u, true);
            goto L61;
        L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849088u, 2, true);
            uint r4_2 = ctx.R4;
            uint r0_60 = 239u;
            uint r0_61 = r4_2 - r0_60;
            ctx.N = (int)r0_61 < 0;
            ctx.Z = r0_61 == 0u;
            ctx.C = r4_2 >= r0_60;
            ctx.V = ((int)(((r4_2 ^ r0_60) & (r4_2 ^ r0_61)))) < 0;
            // R4 = 239 goes to L56, 240 to L57 and 241 to L58. Each of these loads a different
            // literal into R0 before the shared FUN_0203C0D8 call at L59. Any other R4 skips that
            // call and goes to L60.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849130u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 2, true);
                uint r4_3 = ctx.R4;
                uint r0_62 = 240u;
                uint r0_63 = r4_3 - r0_62;
                ctx.N = (int)r0_63 < 0;
                ctx.Z = r0_63 == 0u;
                ctx.C = r4_3 >= r0_62;
                ctx.V = ((int)(((r4_3 ^ r0_62) & (r4_3 ^ r0_63)))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33849134u, true);
                    goto L57;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 2, true);
                uint r4_4 = ctx.R4;
                uint r0_64 = 241u;
                uint r0_65 = r4_4 - r0_64;
                ctx.N = (int)r0_65 < 0;
                ctx.Z = r0_65 == 0u;
                ctx.C = r4_4 >= r0_64;
                ctx.V = ((int)(((r4_4 ^ r0_64) & (r4_4 ^ r0_65)))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33849138u, true);
                    goto L58;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33849144u, true);
                goto L60;
            }

        L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849476u);
            ctx.R0 = 3342981358u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849140u, true);
            goto L59;
        L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849480u);
            ctx.R0 = 228934038u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849140u, true);
            goto L59;
        L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849484u);
            ctx.R0 = 2057466112u;
        L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33849145u;
            Recomp.PushActiveCall(33849144u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849144u))
            {
                return;
            }

        L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849120u, 4, true) + CPUTiming.FetchCycles(33849152u, 1,
                        true);
            // FUN_02075C14 receives R0 = the code in R4, R1 = the value in R5, and R2 = 0.
            ctx.R0 = ctx.R4;
            uint r0_66 = ctx.R5;
            uint r1_30 = 0u;
            uint r1_31 = r0_66 + r1_30;
            ctx.C = r1_31 < r0_66;
            ctx.V = ((int)(((r0_66 ^ r1_31) & (r1_30 ^ r1_31)))) < 0;
            ctx.R1 = r1_31;
            uint r2_6 = 0u;
            ctx.N = (int)r2_6 < 0;
            ctx.Z = r2_6 == 0u;
            ctx.R2 = r2_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
            ctx.R14 = 33849155u;
            Recomp.PushActiveCall(33849154u);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849154u))
            {
                return;
            }

        L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849152u, 3, true);
            // The index from R7 goes to FUN_0203CD8C again. A zero result goes through L63 back to
            // L9, and a nonzero result loads a literal and returns to L18.
            uint r0_67 = ctx.R7;
            uint r1_32 = 0u;
            uint r0_68 = r0_67 + r1_32;
            ctx.N = (int)r0_68 < 0;
            ctx.Z = r0_68 == 0u;
            ctx.C = r0_68 < r0_67;
            ctx.V = ((int)(((r0_67 ^ r0_68) & (r1_32 ^ r0_68)))) < 0;
            ctx.R0 = r0_68;
            Scheduler.Cycles += CPUTiming.JumpCycles(33803660u, true);
            ctx.R14 = 33849161u;
            Recomp.PushActiveCall(33849160u);
            Funcs.FUN_0203CD8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849160u))
            {
                return;
            }

        L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849152u, 2, true);
            uint r0_69 = ctx.R0;
            uint r1_33 = 0u;
            uint r0_70 = r0_69 - r1_33;
            ctx.N = (int)r0_70 < 0;
            ctx.Z = r0_70 == 0u;
            ctx.C = r0_69 >= r1_33;
            ctx.V = ((int)(((r0_69 ^ r1_33) & (r0_69 ^ r0_70)))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849168u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849152u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849488u);
                ctx.R0 = 774012379u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33848798u, true);
                goto L18;
            }

        L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849152u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849492u);
            ctx.R0 = 1495616845u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33848726u, true);
            goto L9;
        L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849152u, 6, true) + CPUTiming.FetchCycles(33849184u, 5,
                        true);
            // R7 now points at the byte slot SP+12, which is cleared from R4. The stack words at
            // SP+0 to +8 are zeroed again, and R0–R3 get four literals for another FUN_02045898
            // call.
            ctx.R7 = ctx.R13 + 12u;
            Memory.Write8(ctx.R7, (byte)ctx.R4);
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849496u);
            ctx.R0 = 2355343081u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849500u);
            ctx.R1 = 4217675391u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849504u);
            ctx.R2 = 1651363781u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849508u);
            ctx.R3 = 290239337u;
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839256u, true);
            ctx.R14 = 33849195u;
            Recomp.PushActiveCall(33849194u);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849194u))
            {
                return;
            }

        L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849184u, 2, true);
            uint r0_71 = ctx.R0;
            uint r1_34 = 0u;
            uint r5_0 = r0_71 + r1_34;
            ctx.N = (int)r5_0 < 0;
            ctx.C = r5_0 < r0_71;
            ctx.V = ((int)(((r0_71 ^ r5_0) & (r1_34 ^ r5_0)))) < 0;
            ctx.R5 = r5_0;
            // A negative result goes to L66. A non-negative result goes to L67 unless it equals 3,
            // in which case it also reaches L66, which leaves through L82.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849202u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849184u, 2, true);
                uint r5_1 = ctx.R5;
                uint r0_72 = 3u;
                uint r0_73 = r5_1 - r0_72;
                ctx.Z = r0_73 == 0u;
                ctx.C = r5_1 >= r0_72;
                ctx.V = ((int)(((r5_1 ^ r0_72) & (r5_1 ^ r0_73)))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33849204u, true);
                    goto L67;
                }
            }

        L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849184u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33849332u, true);
            goto L82;
        L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849184u, 6, true) + CPUTiming.FetchCycles(33849216u, 2,
                        true);
            // The result indexes a table of words at 34591968. R6 takes entry R5+1 here, and R5
            // takes entry R5 at L68. For example, R5 = 2 reads 34591980 into R6 and 34591976 into
            // R5. R6 is read first because L68 overwrites the index in R5.
            ctx.R0 = ctx.R5 + 1u;
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849512u);
            ctx.R0 = 34591968u;
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            // Each word is passed to FUN_0203C8C0 with its own buffer: SP+60 for R6 and SP+44 for
            // R5. Both buffers then go through FUN_020750A0, and each result goes to FUN_02025A28,
            // with R0 = 10 for the SP+60 buffer and R0 = R4 for the SP+44 buffer.
            ctx.R0 = ctx.R13 + 60u;
            uint r0_74 = ctx.R6;
            uint r1_35 = 0u;
            uint r1_36 = r0_74 + r1_35;
            ctx.N = (int)r1_36 < 0;
            ctx.Z = r1_36 == 0u;
            ctx.C = r1_36 < r0_74;
            ctx.V = ((int)(((r0_74 ^ r1_36) & (r1_35 ^ r1_36)))) < 0;
            ctx.R1 = r1_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33849221u;
            Recomp.PushActiveCall(33849220u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849220u))
            {
                return;
            }

        L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849216u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849512u);
            ctx.R0 = 34591968u;
            ctx.R1 = ctx.R5 << 2;
            ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R13 + 44u;
            uint r0_75 = ctx.R5;
            uint r1_37 = 0u;
            uint r1_38 = r0_75 + r1_37;
            ctx.N = (int)r1_38 < 0;
            ctx.Z = r1_38 == 0u;
            ctx.C = r1_38 < r0_75;
            ctx.V = ((int)(((r0_75 ^ r1_38) & (r1_37 ^ r1_38)))) < 0;
            ctx.R1 = r1_38;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33849235u;
            Recomp.PushActiveCall(33849234u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849234u))
            {
                return;
            }

        L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849216u, 3, true);
            ctx.R0 = ctx.R13 + 60u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 33849241u;
            Recomp.PushActiveCall(33849240u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849240u))
            {
                return;
            }

        L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849216u, 4, true);
            uint r0_76 = ctx.R0;
            uint r1_39 = 0u;
            uint r1_40 = r0_76 + r1_39;
            ctx.C = r1_40 < r0_76;
            ctx.V = ((int)(((r0_76 ^ r1_40) & (r1_39 ^ r1_40)))) < 0;
            ctx.R1 = r1_40;
            uint r0_77 = 10u;
            ctx.N = (int)r0_77 < 0;
            ctx.Z = r0_77 == 0u;
            ctx.R0 = r0_77;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33849249u;
            Recomp.PushActiveCall(33849248u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849248u))
            {
                return;
            }

        L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 3, true);
            ctx.R0 = ctx.R13 + 44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 33849255u;
            Recomp.PushActiveCall(33849254u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849254u))
            {
                return;
            }

        L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 4, true);
            ctx.R1 = ctx.R0;
            uint r0_78 = ctx.R4;
            uint r1_41 = 0u;
            uint r0_79 = r0_78 + r1_41;
            ctx.N = (int)r0_79 < 0;
            ctx.Z = r0_79 == 0u;
            ctx.C = r0_79 < r0_78;
            ctx.V = ((int)(((r0_78 ^ r0_79) & (r1_41 ^ r0_79)))) < 0;
            ctx.R0 = r0_79;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33849263u;
            Recomp.PushActiveCall(33849262u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849262u))
            {
                return;
            }

        L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 4, true);
            // FUN_02025A68 receives R0 = 1 and R1 = 10.
            ctx.R0 = 1u;
            uint r1_42 = 10u;
            ctx.N = (int)r1_42 < 0;
            ctx.Z = r1_42 == 0u;
            ctx.R1 = r1_42;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33849271u;
            Recomp.PushActiveCall(33849270u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849270u))
            {
                return;
            }

        L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849516u);
            ctx.R0 = 3073059937u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33849277u;
            Recomp.PushActiveCall(33849276u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849276u))
            {
                return;
            }

        L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 1, true);
            // R4 stays 1 for the rest of this path. It is passed as R1 at L85 and stored into the
            // halfword at 34590188+2 when L87 exits.
            ctx.R4 = 1u;
        L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849248u, 1, true) + CPUTiming.FetchCycles(33849280u, 7,
                        true);
// Head of this path's loop. L87 jumps back here whenever FUN_0203C2F8 does not return 2.
Recomp.NoteBlock(ctx, 33849278u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33849278u);
            }

            // The byte at SP+12 is cleared before each call. FUN_02075CCC receives R0 = the table
            // word in R5, R1 = SP+12, R2 = 0 and R3 = SP+24, and L77 reads the byte back
            // afterwards.
            ctx.R0 = 0u;
            Memory.Write8(ctx.R7, (byte)ctx.R0);
            uint r0_80 = ctx.R5;
            uint r1_43 = 0u;
            uint r0_81 = r0_80 + r1_43;
            ctx.C = r0_81 < r0_80;
            ctx.V = ((int)(((r0_80 ^ r0_81) & (r1_43 ^ r0_81)))) < 0;
            ctx.R0 = r0_81;
            ctx.R1 = ctx.R13 + 12u;
            uint r2_7 = 0u;
            ctx.N = (int)r2_7 < 0;
            ctx.Z = r2_7 == 0u;
            ctx.R2 = r2_7;
            ctx.R3 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
            ctx.R14 = 33849295u;
            Recomp.PushActiveCall(33849294u);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849294u))
            {
                return;
            }

        L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849280u, 3, true);
            ctx.R2 = Memory.Read8(ctx.R7);
            uint r2_8 = ctx.R2;
            uint r0_82 = 10u;
            uint r0_83 = r2_8 - r0_82;
            ctx.N = (int)r0_83 < 0;
            ctx.Z = r0_83 == 0u;
            ctx.C = r2_8 >= r0_82;
            ctx.V = ((int)(((r2_8 ^ r0_82) & (r2_8 ^ r0_83)))) < 0;
            // A byte of 10 or more (unsigned) goes to L79. Smaller values set the halfword at
            // 34590188+2 to 1 and exit: a byte of 0 loads one literal here, and values 1 to 9 load
            // another at L78.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849318u, true);
                goto L79;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33849280u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R0 = 34590188u;
            ctx.R1 = 1u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            uint r2_9 = ctx.R2;
            uint r0_84 = 0u;
            uint r0_85 = r2_9 - r0_84;
            ctx.N = (int)r0_85 < 0;
            ctx.Z = r0_85 == 0u;
            ctx.C = r2_9 >= r0_84;
            ctx.V = ((int)(((r2_9 ^ r0_84) & (r2_9 ^ r0_85)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849314u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33849280u, 1, true) + CPUTiming.FetchCycles(33849312u, 1,
                        true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33849520u);
                ctx.R0 = 3224116471u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
                goto L91;
            }

        L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849524u);
            ctx.R0 = 1351811430u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
            goto L91;
        L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849528u);
            ctx.R0 = 664023536u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33849325u;
            Recomp.PushActiveCall(33849324u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849324u))
            {
                return;
            }

        L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33849329u;
            Recomp.PushActiveCall(33849328u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849328u))
            {
                return;
            }

        L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 2, true);
            uint r0_86 = ctx.R0;
            uint r1_44 = 2u;
            uint r0_87 = r0_86 - r1_44;
            ctx.N = (int)r0_87 < 0;
            ctx.Z = r0_87 == 0u;
            ctx.C = r0_86 >= r1_44;
            ctx.V = ((int)(((r0_86 ^ r1_44) & (r0_86 ^ r0_87)))) < 0;
            // Any result other than 2 continues at L83. A result of 2 falls into L82, which sets
            // the halfword to 1 and exits.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849342u, true);
                goto L83;
            }

        L82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R0 = 34590188u;
            uint r1_45 = 1u;
            ctx.N = (int)r1_45 < 0;
            ctx.Z = r1_45 == 0u;
            ctx.R1 = r1_45;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849532u);
            ctx.R0 = 1969609367u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
            goto L91;
        L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849312u, 1, true) + CPUTiming.FetchCycles(33849344u, 2,
                        true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849536u);
            ctx.R0 = 40036865u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33849349u;
            Recomp.PushActiveCall(33849348u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849348u))
            {
                return;
            }

        L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849344u, 4, true);
            // FUN_02075C50 receives R0 = R5 and R1 = 10. Then FUN_02075C14 receives R0 = R6, R1 =
            // R4 (which is 1) and R2 = 0.
            uint r0_88 = ctx.R5;
            uint r1_46 = 0u;
            uint r1_47 = r0_88 + r1_46;
            ctx.C = r1_47 < r0_88;
            ctx.V = ((int)(((r0_88 ^ r1_47) & (r1_46 ^ r1_47)))) < 0;
            ctx.R0 = r1_47;
            uint r1_48 = 10u;
            ctx.N = (int)r1_48 < 0;
            ctx.Z = r1_48 == 0u;
            ctx.R1 = r1_48;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816u, true);
            ctx.R14 = 33849357u;
            Recomp.PushActiveCall(33849356u);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849356u))
            {
                return;
            }

        L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849344u, 5, true);
            ctx.R0 = ctx.R6;
            uint r0_89 = ctx.R4;
            uint r1_49 = 0u;
            uint r1_50 = r0_89 + r1_49;
            ctx.C = r1_50 < r0_89;
            ctx.V = ((int)(((r0_89 ^ r1_50) & (r1_49 ^ r1_50)))) < 0;
            ctx.R1 = r1_50;
            uint r2_10 = 0u;
            ctx.N = (int)r2_10 < 0;
            ctx.Z = r2_10 == 0u;
            ctx.R2 = r2_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
            ctx.R14 = 33849367u;
            Recomp.PushActiveCall(33849366u);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849366u))
            {
                return;
            }

        L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849344u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33849371u;
            Recomp.PushActiveCall(33849370u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849370u))
            {
                return;
            }

        L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849344u, 2, true);
            uint r0_90 = ctx.R0;
            uint r1_51 = 2u;
            uint r0_91 = r0_90 - r1_51;
            ctx.N = (int)r0_91 < 0;
            ctx.Z = r0_91 == 0u;
            ctx.C = r0_90 >= r1_51;
            ctx.V = ((int)(((r0_90 ^ r1_51) & (r0_90 ^ r0_91)))) < 0;
            // Any result other than 2 repeats the loop from L76. A result of 2 stores R4 into the
            // halfword at 34590188+2 and exits through L91.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33849278u, true);
                goto L76;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33849344u, 1, true) + CPUTiming.FetchCycles(33849376u, 3,
                        true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849540u);
            ctx.R0 = 2607528891u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
            goto L91;
        L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849376u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849544u);
            ctx.R0 = 3730500015u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33849389u;
            Recomp.PushActiveCall(33849388u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849388u))
            {
                return;
            }

        L89:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849376u, 1, true);
            // After FUN_0203C0D8, this table case jumps back to L5, which calls FUN_02045898 again
            // with the same constants in R5–R7.
            Scheduler.Cycles += CPUTiming.JumpCycles(33848670u, true);
            goto L5;
        L90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849376u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849400u);
            ctx.R0 = 34590188u;
            uint r1_52 = 1u;
            ctx.N = (int)r1_52 < 0;
            ctx.Z = r1_52 == 0u;
            ctx.R1 = r1_52;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33849548u);
            ctx.R0 = 2841499961u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33849552u, true);
        // Shared tail. R0 holds the literal chosen by whichever path arrived, and it is passed to
        // FUN_0203C0D8.
        L91:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849536u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33849557u;
            Recomp.PushActiveCall(33849556u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849556u))
            {
                return;
            }

        L92:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849536u, 3, true);
            // Three calls with R0 = 0: FUN_0205C7B4 twice and then FUN_0205C264.
            uint r0_92 = 0u;
            ctx.N = (int)r0_92 < 0;
            ctx.Z = r0_92 == 0u;
            ctx.R0 = r0_92;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33849563u;
            Recomp.PushActiveCall(33849562u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849562u))
            {
                return;
            }

        L93:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849536u, 3, true);
            uint r0_93 = 0u;
            ctx.N = (int)r0_93 < 0;
            ctx.Z = r0_93 == 0u;
            ctx.R0 = r0_93;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33849569u;
            Recomp.PushActiveCall(33849568u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849568u))
            {
                return;
            }

        L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(33849568u, 3, true);
            uint r0_94 = 0u;
            ctx.N = (int)r0_94 < 0;
            ctx.Z = r0_94 == 0u;
            ctx.R0 = r0_94;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
            ctx.R14 = 33849575u;
            Recomp.PushActiveCall(33849574u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849574u))
            {
                return;
            }

        L95:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33849568u, 3, true);
            uint r0_95 = 0u;
            ctx.N = (int)r0_95 < 0;
            ctx.Z = r0_95 == 0u;
            ctx.R0 = r0_95;
            // Releases the 76-byte area, reads back the five words stored by the prologue, and
            // moves R13 up by 20 more so it returns to its value at entry.
            ctx.R13 = ctx.R13 + 76u;
            uint r13_0 = ctx.R13;
            uint sp0_0 = r13_0;
            ctx.R4 = Memory.Read32(sp0_0);
            ctx.R5 = Memory.Read32(sp0_0 + 4u);
            ctx.R6 = Memory.Read32(sp0_0 + 8u);
            ctx.R7 = Memory.Read32(sp0_0 + 12u);
            uint r15_1 = Memory.Read32(sp0_0 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0_0, 5, false);
            ctx.R13 = r13_0 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r15_1, (r15_1 & 1u) != 0u);
            // A return address equal to the masked R14 from entry is the plain return case, and it
            // goes straight to the CPSR update. Any other address is matched against the
            // branch-target labels in this method.
            if ((r15_1 & ~1u) != ret)
            {
                switch (r15_1 & ~1u)
                {
                    case 33848670u:
                        goto L5;
                    case 33848694u:
                        goto L7;
                    case 33848714u:
                        goto L8;
                    case 33848726u:
                        goto L9;
                    case 33848748u:
                        goto L12;
                    case 33848766u:
                        goto L14;
                    case 33848796u:
                        goto L17;
                    case 33848798u:
                        goto L18;
                    case 33848822u:
                        goto L21;
                    case 33848826u:
                        goto L22;
                    case 33848850u:
                        goto L23;
                    case 33848862u:
                        goto L24;
                    case 33848892u:
                        goto L28;
                    case 33848910u:
                        goto L29;
                    case 33848912u:
                        goto L30;
                    case 33848918u:
                        goto L31;
                    case 33848926u:
                        goto L32;
                    case 33848944u:
                        goto L35;
                    case 33848972u:
                        goto L38;
                    case 33848988u:
                        goto L39;
                    case 33848992u:
                        goto L40;
                    case 33849016u:
                        goto L42;
                    case 33849032u:
                        goto L44;
                    case 33849046u:
                        goto L46;
                    case 33849056u:
                        goto L47;
                    case 33849066u:
                        goto L48;
                    case 33849076u:
                        goto L49;
                    case 33849082u:
                        goto L50;
                    case 33849096u:
                        goto L52;
                    case 33849116u:
                        goto L55;
                    case 33849130u:
                        goto L56;
                    case 33849134u:
                        goto L57;
                    case 33849138u:
                        goto L58;
                    case 33849140u:
                        goto L59;
                    case 33849144u:
                        goto L60;
                    case 33849154u:
                        goto L61;
                    case 33849168u:
                        goto L63;
                    case 33849172u:
                        goto L64;
                    case 33849202u:
                        goto L66;
                    case 33849204u:
                        goto L67;
                    case 33849278u:
                        goto L76;
                    case 33849314u:
                        goto L78;
                    case 33849318u:
                        goto L79;
                    case 33849332u:
                        goto L82;
                    case 33849342u:
                        goto L83;
                    case 33849382u:
                        goto L88;
                    case 33849390u:
                        goto L90;
                    case 33849552u:
                        goto L91;
                }

                // Subtracting 33848626 and comparing unsigned with 954 covers 33848626 to 33849579
                // in one test, because lower addresses wrap around to large values. For example,
                // 33849000 gives 374 and throws, while 33848600 wraps and does not.
                if ((r15_1 & ~1u) - 33848626u < 954u)
                {
                    throw Recomp.JumpError("FUN_02047D30", 33849578u, r15_1);
                }

                // R14 is read before IndirectJump runs, so TailJump receives the link value as it
                // stood at this point, together with the entry return address in ret.
                uint returnLink = ctx.R14;
                Recomp.IndirectJump(ctx, r15_1);
                Recomp.TailJump(ctx, returnLink, ret);
            }

            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped return address,
            // so an even address returns in ARM state and an odd one in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15_1 & 1u) << 5), 0xFF);
        }
    }
}
