/*
 * Turns the button halfwords at 34771354 and 34771356 into move bits at state+6 of the block at
 * 35276784. The bits come either from fresh presses or from a hold counter with a shrinking delay.
 * They then move the cursor at state+48: bits 6 and 7 step it by the record's step with wraparound
 * or count capping, and bits 5 and 4 move it using results of FUN_020185E8. For types 0 to 18, the
 * type byte of record state+120 selects one handler through a computed jump table; handlers fill
 * the record at 35250752 and may write a 48-byte entry or adjust byte counters. A final stage
 * driven by state+72 and bits 0 and 1 calls FUN_020CCE08 or FUN_020CCAA0, and the epilogue returns
 * R0 to the caller.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs once per frame. It turns new presses or held repeats into bits in the halfword at
        /// state+6 (state block at 35276784) and moves the cursor word at state+48 with wraparound.
        /// It then dispatches on the type byte of the current 34-byte table record to fill the
        /// record at 35250752 and adjust counters. R0 on return is 1 or 2 only when the word at
        /// state+72 is negative and bit 0 or bit 1 of the halfword at 34771354 is set; every other
        /// path returns 0.
        /// </summary>
        public static void FUN_02085FFC(RecompContext ctx)
        {
            // Noted before the resume check, so an entry that resumes mid-body is recorded the
            // same way as a fresh one.
            Recomp.NoteEntry(34103292u);
            // Bit 0 of R14 is the Thumb interworking bit. It is cleared so that the epilogue can
            // compare it with the popped return target, which is also masked with ~1.
            uint returnAddress = ctx.R14 & 4294967294u;
            // A pending resume re-enters at the label whose address matches and skips the
            // prologue. The frame at R13 (saved registers plus 124 bytes of locals) and R2, R4 to
            // R7 must therefore already hold the values they had when that point was left.
            if (Recomp.HasPendingResume)
            {
                // Each address tested below is the start of one labelled block further down. The
                // call-site addresses are the same even values passed to PushActiveCall and
                // TryResumeAt.
                if (Recomp.TakePendingResume(34103326u))
                {
                    goto L0;
                }

                // The address tests run in ascending order, and each match jumps away at once, so
                // at most one label is entered. When HasPendingResume is true but no address
                // matches, execution falls through to the normal prologue below, as on a fresh
                // entry.
                if (Recomp.TakePendingResume(34103368u))
                {
                    goto L1;
                }

                if (Recomp.TakePendingResume(34103386u))
                {
                    goto L2;
                }

                if (Recomp.TakePendingResume(34103404u))
                {
                    goto L3;
                }

                if (Recomp.TakePendingResume(34103422u))
                {
                    goto L4;
                }

                if (Recomp.TakePendingResume(34103478u))
                {
                    goto L5;
                }

                if (Recomp.TakePendingResume(34103486u))
                {
                    goto L6;
                }

                if (Recomp.TakePendingResume(34103524u))
                {
                    goto L7;
                }

                if (Recomp.TakePendingResume(34103578u))
                {
                    goto L8;
                }

                if (Recomp.TakePendingResume(34103584u))
                {
                    goto L9;
                }

                if (Recomp.TakePendingResume(34103650u))
                {
                    goto L10;
                }

                if (Recomp.TakePendingResume(34103664u))
                {
                    goto L11;
                }

                if (Recomp.TakePendingResume(34103712u))
                {
                    goto L12;
                }

                if (Recomp.TakePendingResume(34103738u))
                {
                    goto L13;
                }

                if (Recomp.TakePendingResume(34103752u))
                {
                    goto L14;
                }

                // L14 and L15 are only two bytes apart. A resume at L14 performs the single cursor
                // store from R0 into state+48 with R0 and R6 as they stand, while a resume at L15
                // skips that store and goes straight to the bit-5 test.
                if (Recomp.TakePendingResume(34103754u))
                {
                    goto L15;
                }

                if (Recomp.TakePendingResume(34103782u))
                {
                    goto L16;
                }

                if (Recomp.TakePendingResume(34103794u))
                {
                    goto L17;
                }

                if (Recomp.TakePendingResume(34103796u))
                {
                    goto L18;
                }

                if (Recomp.TakePendingResume(34103800u))
                {
                    goto L19;
                }

                if (Recomp.TakePendingResume(34103826u))
                {
                    goto L20;
                }

                if (Recomp.TakePendingResume(34103838u))
                {
                    goto L21;
                }

                if (Recomp.TakePendingResume(34103840u))
                {
                    goto L22;
                }

                if (Recomp.TakePendingResume(34103844u))
                {
                    goto L23;
                }

                if (Recomp.TakePendingResume(34103862u))
                {
                    goto L24;
                }

                if (Recomp.TakePendingResume(34103912u))
                {
                    goto L25;
                }

                if (Recomp.TakePendingResume(34103918u))
                {
                    goto L26;
                }

                if (Recomp.TakePendingResume(34103938u))
                {
                    goto L27;
                }

                if (Recomp.TakePendingResume(34103956u))
                {
                    goto L28;
                }

                if (Recomp.TakePendingResume(34103964u))
                {
                    goto L29;
                }

                if (Recomp.TakePendingResume(34103976u))
                {
                    goto L30;
                }

                if (Recomp.TakePendingResume(34103980u))
                {
                    goto L31;
                }

                if (Recomp.TakePendingResume(34104014u))
                {
                    goto L32;
                }

                if (Recomp.TakePendingResume(34104040u))
                {
                    goto L33;
                }

                if (Recomp.TakePendingResume(34104112u))
                {
                    goto L34;
                }

                if (Recomp.TakePendingResume(34104142u))
                {
                    goto L35;
                }

                if (Recomp.TakePendingResume(34104160u))
                {
                    goto L36;
                }

                if (Recomp.TakePendingResume(34104204u))
                {
                    goto L37;
                }

                if (Recomp.TakePendingResume(34104230u))
                {
                    goto L38;
                }

                if (Recomp.TakePendingResume(34104248u))
                {
                    goto L39;
                }

                if (Recomp.TakePendingResume(34104268u))
                {
                    goto L40;
                }

                if (Recomp.TakePendingResume(34104286u))
                {
                    goto L41;
                }

                if (Recomp.TakePendingResume(34104322u))
                {
                    goto L42;
                }

                if (Recomp.TakePendingResume(34104360u))
                {
                    goto L43;
                }

                if (Recomp.TakePendingResume(34104378u))
                {
                    goto L44;
                }

                if (Recomp.TakePendingResume(34104418u))
                {
                    goto L45;
                }

                if (Recomp.TakePendingResume(34104446u))
                {
                    goto L46;
                }

                if (Recomp.TakePendingResume(34104450u))
                {
                    goto L47;
                }

                if (Recomp.TakePendingResume(34104452u))
                {
                    goto L48;
                }

                if (Recomp.TakePendingResume(34104490u))
                {
                    goto L49;
                }

                if (Recomp.TakePendingResume(34104508u))
                {
                    goto L50;
                }

                if (Recomp.TakePendingResume(34104548u))
                {
                    goto L51;
                }

                if (Recomp.TakePendingResume(34104576u))
                {
                    goto L52;
                }

                if (Recomp.TakePendingResume(34104580u))
                {
                    goto L53;
                }

                if (Recomp.TakePendingResume(34104604u))
                {
                    goto L54;
                }

                if (Recomp.TakePendingResume(34104626u))
                {
                    goto L55;
                }

                if (Recomp.TakePendingResume(34104644u))
                {
                    goto L56;
                }

                if (Recomp.TakePendingResume(34104686u))
                {
                    goto L57;
                }

                if (Recomp.TakePendingResume(34104704u))
                {
                    goto L58;
                }

                if (Recomp.TakePendingResume(34104734u))
                {
                    goto L59;
                }

                if (Recomp.TakePendingResume(34104754u))
                {
                    goto L60;
                }

                if (Recomp.TakePendingResume(34104776u))
                {
                    goto L61;
                }

                if (Recomp.TakePendingResume(34104780u))
                {
                    goto L62;
                }

                if (Recomp.TakePendingResume(34104816u))
                {
                    goto L63;
                }

                if (Recomp.TakePendingResume(34104822u))
                {
                    goto L64;
                }

                if (Recomp.TakePendingResume(34104846u))
                {
                    goto L65;
                }

                if (Recomp.TakePendingResume(34104866u))
                {
                    goto L66;
                }

                if (Recomp.TakePendingResume(34104880u))
                {
                    goto L67;
                }

                if (Recomp.TakePendingResume(34104884u))
                {
                    goto L68;
                }

                if (Recomp.TakePendingResume(34104908u))
                {
                    goto L69;
                }

                if (Recomp.TakePendingResume(34104920u))
                {
                    goto L70;
                }

                if (Recomp.TakePendingResume(34104924u))
                {
                    goto L71;
                }

                if (Recomp.TakePendingResume(34104946u))
                {
                    goto L72;
                }

                if (Recomp.TakePendingResume(34104962u))
                {
                    goto L73;
                }

                if (Recomp.TakePendingResume(34105004u))
                {
                    goto L74;
                }

                if (Recomp.TakePendingResume(34105024u))
                {
                    goto L75;
                }

                if (Recomp.TakePendingResume(34105052u))
                {
                    goto L76;
                }

                if (Recomp.TakePendingResume(34105070u))
                {
                    goto L77;
                }

                if (Recomp.TakePendingResume(34105090u))
                {
                    goto L78;
                }

                if (Recomp.TakePendingResume(34105094u))
                {
                    goto L79;
                }

                if (Recomp.TakePendingResume(34105116u))
                {
                    goto L80;
                }

                if (Recomp.TakePendingResume(34105134u))
                {
                    goto L81;
                }

                if (Recomp.TakePendingResume(34105162u))
                {
                    goto L82;
                }

                if (Recomp.TakePendingResume(34105178u))
                {
                    goto L83;
                }

                if (Recomp.TakePendingResume(34105212u))
                {
                    goto L84;
                }

                if (Recomp.TakePendingResume(34105230u))
                {
                    goto L85;
                }

                if (Recomp.TakePendingResume(34105270u))
                {
                    goto L86;
                }

                if (Recomp.TakePendingResume(34105296u))
                {
                    goto L87;
                }

                if (Recomp.TakePendingResume(34105300u))
                {
                    goto L88;
                }

                if (Recomp.TakePendingResume(34105318u))
                {
                    goto L89;
                }

                if (Recomp.TakePendingResume(34105320u))
                {
                    goto L90;
                }

                if (Recomp.TakePendingResume(34105342u))
                {
                    goto L91;
                }

                if (Recomp.TakePendingResume(34105360u))
                {
                    goto L92;
                }

                if (Recomp.TakePendingResume(34105398u))
                {
                    goto L93;
                }

                if (Recomp.TakePendingResume(34105412u))
                {
                    goto L94;
                }

                if (Recomp.TakePendingResume(34105434u))
                {
                    goto L95;
                }

                if (Recomp.TakePendingResume(34105448u))
                {
                    goto L96;
                }

                if (Recomp.TakePendingResume(34105474u))
                {
                    goto L97;
                }

                if (Recomp.TakePendingResume(34105498u))
                {
                    goto L98;
                }

                if (Recomp.TakePendingResume(34105522u))
                {
                    goto L99;
                }

                if (Recomp.TakePendingResume(34105538u))
                {
                    goto L100;
                }

                if (Recomp.TakePendingResume(34105604u))
                {
                    goto L101;
                }

                if (Recomp.TakePendingResume(34105608u))
                {
                    goto L102;
                }

                if (Recomp.TakePendingResume(34105610u))
                {
                    goto L103;
                }

                if (Recomp.TakePendingResume(34105614u))
                {
                    goto L104;
                }

                if (Recomp.TakePendingResume(34105664u))
                {
                    goto L105;
                }

                if (Recomp.TakePendingResume(34105666u))
                {
                    goto L106;
                }

                if (Recomp.TakePendingResume(34105672u))
                {
                    goto L107;
                }

                if (Recomp.TakePendingResume(34105674u))
                {
                    goto L108;
                }

                if (Recomp.TakePendingResume(34105696u))
                {
                    goto L109;
                }

                if (Recomp.TakePendingResume(34105700u))
                {
                    goto L110;
                }

                if (Recomp.TakePendingResume(34105726u))
                {
                    goto L111;
                }

                if (Recomp.TakePendingResume(34105728u))
                {
                    goto L112;
                }

                if (Recomp.TakePendingResume(34105730u))
                {
                    goto L113;
                }

                // A resume at 34105732 enters the epilogue loop directly. R13 must therefore
                // already sit 124 bytes below the saved R4 slot, and R0 must hold the value that
                // is to be returned.
                if (Recomp.TakePendingResume(34105732u))
                {
                    goto L114;
                }
            }

            // Fetch cycles for the first block are charged before any state changes. Events that
            // fall due are then handled at this block boundary. The same NoteBlock and NextEvent
            // check appears at every loop head (L5, L62, L109) and at the shared tails L29, L30,
            // L67 and L69.
            Cycles += CPUTiming.FetchCycles(34103264u, 2, true) + CPUTiming.FetchCycles(34103296u, 12, true);
            // HandleEvents can run here before the prologue has stored anything, so it sees R13
            // and R4 to R7 exactly as the caller left them, not the lowered frame.
            Recomp.NoteBlock(ctx, 34103292u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34103292u);
            }

            // The prologue pushes R4 to R7 and R14, five words or 20 bytes, with the lowest
            // address first. R4 sits at R13-20 and the saved return address at R13-4. The epilogue
            // reads them back in the same order.
            uint r13 = ctx.R13;
            uint id = r13 - 20u;
            Write32(id, ctx.R4);
            Write32(id + 4u, ctx.R5);
            Write32(id + 8u, ctx.R6);
            Write32(id + 12u, ctx.R7);
            Write32(id + 16u, ctx.R14);
            // The saving is taken off Cycles once, after all five stores. The epilogue makes the
            // matching subtraction for its five loads from the same address, passing false instead
            // of true.
            Cycles -= CPUTiming.SequentialSaving(id, 5, true);
            // The frame is 20 bytes of saved registers plus 124 bytes of locals, 144 in all. The
            // epilogue must release the 124 first and the 20 second, or the saved words are read
            // from the wrong place.
            ctx.R13 = r13 - 20u;
            // Local slots: sp+0 holds the fifth argument for FUN_020CCAA0, and sp+4 to sp+52 and
            // sp+64 to sp+88 are per-handler spills. sp+56 and sp+60 hold the bit-16 and bit-32
            // tests and sp+92 the halfword from 34771356. sp+96 and sp+100 hold the count and
            // count-1, sp+104 the repeat mask, sp+108 the cursor snapshot and sp+112 the hold
            // counter. sp+116 to sp+123 hold copied limit bytes.
            ctx.R13 = ctx.R13 - 124u;
            // The read charged here comes before the constant 35276784 is loaded into R2. The same
            // charge address, 34104052, is used again at L9, where that constant is loaded a
            // second time.
            Cycles += CPUTiming.ReadWordCycles(34104052u);
            // R2 keeps the state block base until L9. The halfword at state+6 collects this call's
            // move bits and is cleared first, so a bit set on one call never carries into the
            // next.
            ctx.R2 = 35276784u;
            ctx.R0 = 0u;
            Write16(ctx.R2 + 6u, (ushort)ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104056u);
            ctx.R0 = 34771356u;
            ctx.R1 = 240u;
            // This halfword is kept whole at sp+92 for the repeat loop. Only bits 4 to 7 (mask
            // 240) are tested here.
            ctx.R0 = Halfword(ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104060u);
            // R6 gets the table base here, well before its use at L4, where R6 + 34×n gives the
            // record whose type byte is read. On the fresh-press path R6 is not read before L9
            // reloads it with the state base.
            ctx.R6 = 34628936u;
            Write32(ctx.R13 + 92u, ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R1;
            // The shift pair keeps the low 16 bits and sets Z from the masked value. R0 then holds
            // just the bits that were tested.
            ctx.R0 = ctx.R0 << 16;
            // For example, a halfword of 336 masked with 240 leaves 80, so Z is clear and the
            // delay reset is skipped. A halfword of 3 leaves 0, Z is set and the delay goes back
            // to 10.
            uint ie = ctx.R0 >> 16;
            ctx.Z = ie == 0u;
            ctx.R0 = ie;
            // With none of bits 4 to 7 set in this halfword, the repeat delay word at 34627672+16
            // goes back to 10. The next hold therefore starts with the full delay, whichever path
            // follows.
            if (!ctx.Z)
            {
                // Skipping the reset keeps the delay the repeat loop last stored at 34627672+16.
                // The delay therefore only goes on shrinking across calls while at least one of
                // bits 4 to 7 stays set in the halfword from 34771356.
                Cycles += CPUTiming.JumpCycles(34103326u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103296u, 3, true);
                Cycles += CPUTiming.ReadWordCycles(34104064u);
                ctx.R0 = 34627672u;
                ctx.R1 = 10u;
                Write32(ctx.R0 + 16u, ctx.R1);
            }

            // Both branches of the delay check rejoin at L0. Nothing after this point reads R0, R1
            // or the flags set above before overwriting them, so it does not matter which branch
            // was taken.
            L0:
            Cycles += CPUTiming.FetchCycles(34103296u, 1, true) + CPUTiming.FetchCycles(34103328u, 6, true);
            // Bits 4 to 7 of the halfword at 34771354 pick the path. If any are set, they are
            // copied into state+6 and the repeat loop is skipped. If none are set, control goes to
            // the repeat loop at L4.
            Cycles += CPUTiming.ReadWordCycles(34104068u);
            ctx.R0 = 34771354u;
            ctx.R1 = 240u;
            ctx.R0 = Halfword(ctx.R0);
            // For example, a halfword of 64 masked with 240 leaves 64. The branch then takes the
            // fresh path, and of the four tests below only the bit-6 one sets anything in state+6.
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint ig = ctx.R1 >> 16;
            ctx.Z = ig == 0u;
            ctx.R1 = ig;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103422u, true);
                goto L4;
            }

            Cycles += CPUTiming.FetchCycles(34103328u, 10, true) + CPUTiming.FetchCycles(34103360u, 1, true);
            ctx.R1 = 0u;
            // A fresh bit restarts the hold counter at state+88 and the delay at 10. Repeats of a
            // newly pressed bit therefore begin only after a full delay counted from this call.
            Write32(ctx.R2 + 88u, ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(34104064u);
            ctx.R1 = 34627672u;
            ctx.R3 = 10u;
            // Writing 10 here as well as at the top makes the delay start over on any fresh press,
            // even when the halfword at 34771356 still has bits 4 to 7 set from an earlier hold.
            Write32(ctx.R1 + 16u, ctx.R3);
            // Bits 6, 7, 5 and 4 (64, 128, 32, 16) are tested one at a time, and each one present
            // is ORed into state+6. R0 keeps the whole halfword until the last test masks it with
            // 16.
            ctx.R1 = 64u;
            ctx.R3 = ctx.R0;
            // state+6 was cleared at the start of the call, so each OR can only add bits. The
            // order of the four tests does not change the result, which always equals the halfword
            // masked with 240.
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 << 16;
            uint ih = ctx.R3 >> 16;
            ctx.Z = ih == 0u;
            ctx.R3 = ih;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103368u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103360u, 3, true);
                // state+6 is read back before each OR so that bits already copied in this call are
                // kept.
                ctx.R3 = Halfword(ctx.R2 + 6u);
                ctx.R1 = ctx.R1 | ctx.R3;
                Write16(ctx.R2 + 6u, (ushort)ctx.R1);
            }

            L1:
            Cycles += CPUTiming.FetchCycles(34103360u, 6, true);
            // The bit-7 test repeats the bit-6 pattern with 128. R3 is copied from R0 again
            // because the previous AND and the shift pair have overwritten it.
            ctx.R1 = 128u;
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 << 16;
            uint ii = ctx.R3 >> 16;
            ctx.Z = ii == 0u;
            ctx.R3 = ii;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103386u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103360u, 3, true);
                ctx.R3 = Halfword(ctx.R2 + 6u);
                ctx.R1 = ctx.R1 | ctx.R3;
                Write16(ctx.R2 + 6u, (ushort)ctx.R1);
            }

            L2:
            Cycles += CPUTiming.FetchCycles(34103360u, 3, true) + CPUTiming.FetchCycles(34103392u, 3, true);
            ctx.R1 = 32u;
            // Here the copy into R3 is an add of 0 rather than a plain move. R3 ends up equal to
            // R0 just as before, and V is the only flag recomputed alongside it.
            uint ij = ctx.R0;
            uint ik = 0u;
            uint il = ij + ik;
            ctx.V = (int)((ij ^ il) & (ik ^ il)) < 0;
            ctx.R3 = il;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 << 16;
            uint im = ctx.R3 >> 16;
            ctx.Z = im == 0u;
            ctx.R3 = im;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103404u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103392u, 3, true);
                ctx.R3 = Halfword(ctx.R2 + 6u);
                ctx.R1 = ctx.R1 | ctx.R3;
                Write16(ctx.R2 + 6u, (ushort)ctx.R1);
            }

            L3:
            Cycles += CPUTiming.FetchCycles(34103392u, 5, true);
            // The last test masks R0 itself instead of a copy, because neither branch that follows
            // needs the whole halfword again.
            ctx.R1 = 16u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint io = ctx.R0 >> 16;
            ctx.Z = io == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = io;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103584u, true);
                // With bit 4 clear, the jump still goes to L9. The fresh path therefore never
                // enters the repeat loop, even when only bits 6, 7 or 5 were set.
                goto L9;
            }

            Cycles += CPUTiming.FetchCycles(34103392u, 4, true);
            ctx.R0 = Halfword(ctx.R2 + 6u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R2 + 6u, (ushort)ctx.R0);
            // Once the fresh bits are copied, processing goes straight to the cursor step at L9.
            // In one call, state+6 gets either fresh bits or repeat bits, never both.
            Cycles += CPUTiming.JumpCycles(34103584u, true);
            goto L9;
            L4:
            Cycles += CPUTiming.FetchCycles(34103392u, 1, true) + CPUTiming.FetchCycles(34103424u, 16, true)
                      + CPUTiming.FetchCycles(34103456u, 11, true);
            // This is the repeat path. The cursor at state+48 is snapshotted at sp+108, so every
            // pass of the loop compares against the value from the start of the call.
            ctx.R0 = Word(ctx.R2 + 48u);
            // R1 takes the record index n from state+120 and is copied to R3 so that the 34×n
            // product can replace it. R1 is then free to hold the row size 28.
            ctx.R1 = Word(ctx.R2 + 120u);
            Write32(ctx.R13 + 108u, ctx.R0);
            ctx.R3 = ctx.R1;
            ctx.R0 = 34u;
            // Table records are 34 bytes, indexed by the word at state+120; record n starts at
            // 34628936 + 34×n. For example, n = 3 gives 34629038. Byte +0 is the step, +1 the
            // multiplier used for wraparound, +2 the type and +3 a row selector.
            uint ip = ctx.R0 * ctx.R3;
            ctx.R3 = ip;
            Cycles += CPUTiming.ReadWordCycles(34104072u);
            // 34628939 is the table base 34628936 plus 3. Adding 34×n to it therefore reads byte
            // +3 of record n, the row selector; for n = 3 the byte is at 34629041.
            ctx.R0 = 34628939u;
            ctx.R1 = 28u;
            // Byte +3 selects a 28-byte row of halfwords at 34628376, and the cursor times 2
            // selects one halfword in that row. That halfword, saved at sp+104, is the mask of
            // bits allowed to repeat. For example, row 2 with cursor 5 reads 34628376 + 56 + 10.
            ctx.R0 = Read8(ctx.R0 + ctx.R3);
            // The cursor is read back from sp+108 rather than kept in a register, since R0 has
            // just been filled with the row-selector byte.
            ctx.R5 = Word(ctx.R13 + 108u);
            // R4 counts the four entries of the loop at L5 and starts at 0 here. On a resume at L5
            // to L8, the loop continues with whatever R4 held at that point.
            ctx.R4 = 0u;
            // The row offset is the selector times 28. Selector 2 gives 56, and selector 0 gives
            // the first row at 34628376 itself.
            uint iq = ctx.R0 * ctx.R1;
            ctx.R1 = iq;
            Cycles += CPUTiming.ReadWordCycles(34104076u);
            ctx.R0 = 34628376u;
            ctx.R5 = ctx.R5 << 1;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Halfword(ctx.R5 + ctx.R0);
            Write32(ctx.R13 + 104u, ctx.R0);
            // R6 still holds the table base 34628936 at this point. R6 + 34×n is therefore the
            // start of record n, and +2 below reads its type byte.
            ctx.R0 = ctx.R6 + ctx.R3;
            // R7 is the type byte at record +2. The value 15 changes the mask below and the
            // wraparound at L9, and the same byte drives the dispatch at L23.
            ctx.R7 = Read8(ctx.R0 + 2u);
            Cycles += CPUTiming.ReadWordCycles(34104080u);
            // The word at 35276912 is saved as a count at sp+96, with count-1 at sp+100. A count
            // of 0 turns off the last-position test in the loop.
            ctx.R0 = 35276912u;
            // The count and count-1 are read once before the loop. All four passes compare against
            // these cached values, even if the word at 35276912 changes while events are handled
            // at L5.
            ctx.R0 = Word(ctx.R0);
            Write32(ctx.R13 + 96u, ctx.R0);
            ctx.R0 = ctx.R0 - 1u;
            Write32(ctx.R13 + 100u, ctx.R0);
            // The hold counter from state+88 is cached at sp+112. On each increment it is written
            // back to both places, so the two never disagree after a pass.
            ctx.R0 = Word(ctx.R2 + 88u);
            Write32(ctx.R13 + 112u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104064u);
            ctx.R0 = 34627672u;
            // R3 carries the current repeat delay through all four passes. It is written back to
            // 34627672+16 each time a repeat fires.
            ctx.R3 = Word(ctx.R0 + 16u);
            L5:
            Cycles += CPUTiming.FetchCycles(34103456u, 3, true);
            // Events may be handled here between passes. The pass state therefore lives in R2, R3,
            // R4, R7 and the sp slots, and no flag left by the previous pass is read before it is
            // set again.
            Recomp.NoteBlock(ctx, 34103478u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34103478u);
            }

            // The loop runs over four entries, R4 = 0 to 3. For type 15 the mask is replaced by
            // 192 (64 | 128), so only bits 6 and 7 may repeat there, whatever the table row says.
            ctx.R0 = Word(ctx.R13 + 104u);
            // The mask is reloaded from sp+104 on every pass because R0 is overwritten later in
            // the pass. R7 is compared every time even though it never changes in the loop; for
            // type 15 the reloaded mask is discarded.
            uint ir = ctx.R7 - 15u;
            ctx.Z = ir == 0u;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103486u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103456u, 1, true);
                ctx.R0 = 192u;
            }

            L6:
            Cycles += CPUTiming.FetchCycles(34103456u, 1, true) + CPUTiming.FetchCycles(34103488u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34104084u);
            // 34535924 holds four halfword bit values. Entry R4 is read into R5 and takes part
            // only if its bit is in the mask.
            ctx.R1 = 34535924u;
            // The doubling turns the entry number into a halfword offset. Entry 2, for example, is
            // read at 34535924 + 4 = 34535928.
            ctx.R5 = ctx.R4 << 1;
            ctx.R5 = Halfword(ctx.R1 + ctx.R5);
            // The AND result only sets Z. R5 keeps the entry's halfword unmasked, and that whole
            // value is what a repeat later ORs into state+6.
            uint @is = ctx.R0 & ctx.R5;
            ctx.Z = @is == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103578u, true);
                goto L8;
            }

            Cycles += CPUTiming.FetchCycles(34103488u, 3, true);
            // R6, which held the table base, is reused as a block flag and reloaded at L9. The
            // flag becomes 1 only for entry 1, and only when the type is not 15, the count is
            // non-zero and the cursor snapshot equals count-1. Entry 1 then never repeats while
            // the cursor is on the last position.
            ctx.R6 = 0u;
            // Only entry 1 is ever checked for blocking. For entries 0, 2 and 3 the flag stays 0,
            // and they go straight to the held test at L7.
            uint it = ctx.R4 - 1u;
            ctx.Z = it == 0u;
            uint iu, iv, iw;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103524u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103488u, 2, true);
                iu = ctx.R7 - 15u;
                ctx.Z = iu == 0u;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34103524u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34103488u, 3, true);
                    ctx.R0 = Word(ctx.R13 + 96u);
                    iv = ctx.R0;
                    ctx.Z = iv == 0u;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(34103524u, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(34103488u, 4, true);
                        ctx.R1 = Word(ctx.R13 + 100u);
                        ctx.R0 = Word(ctx.R13 + 108u);
                        // For example, with count 4 the last position is 3. A snapshot of 3 gives
                        // iw = 0 and sets the flag, while a snapshot of 2 leaves it 0.
                        iw = ctx.R0 - ctx.R1;
                        ctx.Z = iw == 0u;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(34103524u, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(34103520u, 2, true);
                            ctx.R0 = ctx.R6;
                            // R6 is formed as 0 + 1 through R0 rather than set directly; either
                            // way the flag is exactly 1 when blocking applies.
                            ctx.R6 = ctx.R0 + 1u;
                        }
                    }
                }
            }

            L7:
            Cycles += CPUTiming.FetchCycles(34103520u, 2, true);
            // An entry that is not blocked repeats only while its bit is also set in the halfword
            // saved at sp+92.
            uint ix = ctx.R6;
            // A non-zero flag sends entry 1 straight to L8. Its hold is then not counted at all,
            // not merely kept from firing, so the counter is unchanged by that pass.
            ctx.Z = ix == 0u;
            uint iy, iz, ja, jb, jc, jd, je;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103578u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103520u, 5, true);
                // sp+92 holds the halfword from 34771356. The held test therefore reads that
                // input, while the fresh test at L0 read the halfword at 34771354.
                ctx.R0 = Word(ctx.R13 + 92u);
                ctx.R0 = ctx.R0 & ctx.R5;
                ctx.R0 = ctx.R0 << 16;
                iy = ctx.R0 >> 16;
                ctx.Z = iy == 0u;
                ctx.R0 = iy;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34103578u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34103520u, 6, true);
                    ctx.R0 = Word(ctx.R13 + 112u);
                    // Every pass that finds the bit held adds 1 to the hold counter. When the
                    // counter exceeds the delay (signed compare), the bit is ORed into state+6,
                    // the counter restarts at 0 and the delay drops by 1. Starting from 10,
                    // repeats fire after 11, 10, 9, 8 and 7 increments, then every 7.
                    ctx.R0 = ctx.R0 + 1u;
                    Write32(ctx.R13 + 112u, ctx.R0);
                    Write32(ctx.R2 + 88u, ctx.R0);
                    iz = ctx.R0;
                    // The counter and the delay are shared by all four entries. With two
                    // qualifying bits held, the counter advances twice in one call.
                    ja = ctx.R3;
                    // The compare is signed and fires only when the counter is strictly above the
                    // delay. With delay 10, a counter of 10 gives 0 with Z set and does not fire;
                    // a counter of 11 gives 1 with N and V clear and fires.
                    jb = iz - ja;
                    ctx.N = (int)jb < 0;
                    ctx.Z = jb == 0u;
                    ctx.V = (int)((iz ^ ja) & (iz ^ jb)) < 0;
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Cycles += CPUTiming.JumpCycles(34103578u, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(34103520u, 1, true) + CPUTiming.FetchCycles(34103552u, 10, true);
                        ctx.R0 = Halfword(ctx.R2 + 6u);
                        ctx.R3 = ctx.R3 - 1u;
                        // The entry's full halfword from 34535924 is ORed in, not the masked
                        // value. state+6 is read fresh each time, so bits set by earlier passes of
                        // this call are kept.
                        ctx.R0 = ctx.R0 | ctx.R5;
                        Write16(ctx.R2 + 6u, (ushort)ctx.R0);
                        ctx.R0 = 0u;
                        Write32(ctx.R2 + 88u, ctx.R0);
                        Write32(ctx.R13 + 112u, ctx.R0);
                        Cycles += CPUTiming.ReadWordCycles(34104064u);
                        ctx.R0 = 34627672u;
                        jc = ctx.R3;
                        jd = 6u;
                        // The compare against 6 is made on the decremented value. A delay of 6
                        // becomes 5 and is raised back to 6, while a delay of 7 becomes 6 and
                        // stays.
                        je = jc - jd;
                        ctx.N = (int)je < 0;
                        ctx.V = (int)((jc ^ jd) & (jc ^ je)) < 0;
                        Write32(ctx.R0 + 16u, ctx.R3);
                        // The delay is written as delay-1 and then raised back to 6 when it falls
                        // below 6. The stored delay and R3 therefore never go under 6 once the
                        // call finishes.
                        if (ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(34103578u, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(34103552u, 3, true);
                            ctx.R1 = 6u;
                            Write32(ctx.R0 + 16u, ctx.R1);
                            ctx.R3 = 6u;
                        }
                    }
                }
            }

            L8:
            Cycles += CPUTiming.FetchCycles(34103552u, 3, true);
            // The loop ends when R4 reaches 4 (signed compare), after exactly four passes.
            ctx.R4 = ctx.R4 + 1u;
            uint jf = ctx.R4;
            uint jg = 4u;
            uint jh = jf - jg;
            ctx.N = (int)jh < 0;
            ctx.C = jf >= jg;
            ctx.V = (int)((jf ^ jg) & (jf ^ jh)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103478u, true);
                // The jump goes back to L5 rather than L6, so the events check and the type-15
                // mask choice run again on every pass.
                goto L5;
            }

            // L9 is where the two input paths meet. The repeat loop reaches it by falling out once
            // R4 is 4, and the fresh path reaches it through the jumps from L3.
            L9:
            Cycles += CPUTiming.FetchCycles(34103584u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34104052u);
            // From here on, R6 is the state block, R5 this call's move bits, R4 the output record
            // at 35250752 and R7 the table base 34628936. R5 keeps the bits only until L19 reuses
            // it, which is why the bit-32 and bit-16 tests are saved at sp+60 and sp+56.
            ctx.R6 = 35276784u;
            ctx.R0 = 64u;
            // Reading state+6 back, instead of keeping a register copy, makes L9 behave the same
            // whether it is reached from the fresh-press path, from the repeat loop or from a
            // resume.
            ctx.R5 = Halfword(ctx.R6 + 6u);
            Cycles += CPUTiming.ReadWordCycles(34104088u);
            ctx.R4 = 35250752u;
            Cycles += CPUTiming.ReadWordCycles(34104060u);
            ctx.R7 = 34628936u;
            // Each of bits 6 and 7 acts once per call. When both are set, bit 6 is applied first,
            // and bit 7 then works on the cursor bit 6 has already stored.
            uint ji = ctx.R0 & ctx.R5;
            ctx.Z = ji == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103664u, true);
                goto L11;
            }

            Cycles += CPUTiming.FetchCycles(34103584u, 8, true);
            // Bit 6 (64) subtracts the step (record byte +0) from the cursor and stores the result
            // at once. A non-negative result is kept as it is.
            ctx.R0 = Word(ctx.R6 + 120u);
            ctx.R1 = 34u;
            // R1 keeps the record offset 34×n after this multiply. The type read and the
            // multiplier read further on both index from it.
            uint jj = ctx.R0 * ctx.R1;
            ctx.R1 = jj;
            ctx.R0 = Read8(ctx.R7 + ctx.R1);
            ctx.R2 = Word(ctx.R6 + 48u);
            uint jk = ctx.R2;
            uint jl = ctx.R0;
            // For example, step 2 and cursor 5 give 3, which is stored and kept. Cursor 1 gives
            // -1, which sets N and leads to the wrap below.
            uint jm = jk - jl;
            ctx.N = (int)jm < 0;
            ctx.C = jk >= jl;
            ctx.V = (int)((jk ^ jl) & (jk ^ jm)) < 0;
            ctx.R3 = jm;
            Write32(ctx.R6 + 48u, ctx.R3);
            if (!ctx.N)
            {
                Cycles += CPUTiming.JumpCycles(34103664u, true);
                goto L11;
            }

            Cycles += CPUTiming.FetchCycles(34103584u, 1, true) + CPUTiming.FetchCycles(34103616u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(34104092u);
            // 34628938 is base + 2, so with R1 = 34×n this reads the type byte of the current
            // record. R1 still holds the offset computed for the step read.
            ctx.R2 = 34628938u;
            ctx.R2 = Read8(ctx.R2 + ctx.R1);
            // If the result goes below zero, type 15 goes to L10. Other types wrap by adding step
            // × byte +1. For example, with step 2, byte +1 = 3 and cursor 1, the cursor becomes -1
            // + 6 = 5.
            uint jn = ctx.R2 - 15u;
            ctx.Z = jn == 0u;
            uint jo, jp, jq, jr, js, jt, ju, jv, jw, jx;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103650u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103616u, 9, true);
                Cycles += CPUTiming.ReadWordCycles(34104096u);
                // 34628937 is base + 1, the multiplier byte of record n. After this read R1 no
                // longer holds 34×n, and L11 rebuilds that offset from state+120.
                ctx.R2 = 34628937u;
                ctx.R1 = Read8(ctx.R2 + ctx.R1);
                jo = ctx.R0 * ctx.R1;
                ctx.R1 = jo;
                // R3 still holds the negative difference from the subtraction, so the sum is that
                // negative cursor plus step times multiplier.
                ctx.R0 = ctx.R3 + ctx.R1;
                Cycles += CPUTiming.ReadWordCycles(34104080u);
                ctx.R1 = 35276912u;
                // The wrapped value is stored at once. The count check below either leaves this
                // store in place or overwrites it with count-1.
                Write32(ctx.R6 + 48u, ctx.R0);
                // After wrapping, a non-zero count at 35276912 caps the cursor: a value at or
                // above count becomes count-1. For example, count 4 turns a wrapped 5 into 3.
                // Count 0 leaves the wrapped value alone.
                ctx.R1 = Word(ctx.R1);
                jp = ctx.R1;
                jq = 0u;
                jr = jp - jq;
                ctx.Z = jr == 0u;
                ctx.C = jp >= jq;
                ctx.V = (int)((jp ^ jq) & (jp ^ jr)) < 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34103664u, true);
                    goto L11;
                }

                Cycles += CPUTiming.FetchCycles(34103616u, 2, true);
                // js is the wrapped cursor and jt the count. N != V means the cursor is below
                // count, so nothing more is written.
                js = ctx.R0;
                jt = ctx.R1;
                ju = js - jt;
                ctx.N = (int)ju < 0;
                ctx.C = js >= jt;
                ctx.V = (int)((js ^ jt) & (js ^ ju)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(34103664u, true);
                    goto L11;
                }

                Cycles += CPUTiming.FetchCycles(34103616u, 2, true) + CPUTiming.FetchCycles(34103648u, 1, true);
                jv = ctx.R1;
                jw = 1u;
                jx = jv - jw;
                ctx.C = jv >= jw;
                ctx.V = (int)((jv ^ jw) & (jv ^ jx)) < 0;
                ctx.R0 = jx;
                Write32(ctx.R6 + 48u, ctx.R0);
                Cycles += CPUTiming.JumpCycles(34103664u, true);
                goto L11;
            }

            L10:
            Cycles += CPUTiming.FetchCycles(34103648u, 5, true);
            // Type 15 does not wrap. The cursor pins to 0, and the word at state+40 drops by 1
            // only if it is at least 1, so it never goes negative.
            ctx.R0 = 0u;
            Write32(ctx.R6 + 48u, ctx.R0);
            ctx.R0 = Word(ctx.R6 + 40u);
            uint jy = ctx.R0;
            uint jz = 1u;
            // For example, state+40 = 3 gives 2, which is stored. state+40 = 0 gives -1 with N !=
            // V, and the word stays at 0.
            uint ka = jy - jz;
            ctx.N = (int)ka < 0;
            ctx.C = jy >= jz;
            ctx.V = (int)((jy ^ jz) & (jy ^ ka)) < 0;
            uint kb, kc, kd;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103664u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103648u, 2, true);
                kb = ctx.R0;
                kc = 1u;
                kd = kb - kc;
                ctx.C = kb >= kc;
                ctx.V = (int)((kb ^ kc) & (kb ^ kd)) < 0;
                ctx.R0 = kd;
                Write32(ctx.R6 + 40u, ctx.R0);
            }

            L11:
            Cycles += CPUTiming.FetchCycles(34103648u, 3, true);
            // Bit 7 (128) adds the step to the cursor and stores it. A result below step × byte +1
            // goes to L13 for the count check.
            ctx.R0 = 128u;
            uint ke = ctx.R0 & ctx.R5;
            ctx.Z = ke == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103754u, true);
                goto L15;
            }

            Cycles += CPUTiming.FetchCycles(34103648u, 5, true) + CPUTiming.FetchCycles(34103680u, 10, true);
            ctx.R0 = Word(ctx.R6 + 120u);
            ctx.R1 = 34u;
            ctx.R2 = ctx.R0;
            // The offset 34×n is rebuilt from state+120 instead of reusing R1 from the bit-6
            // block. That block may not have run, and on its wrap path it overwrote R1.
            uint kf = ctx.R1 * ctx.R2;
            ctx.R2 = kf;
            ctx.R0 = Read8(ctx.R7 + ctx.R2);
            ctx.R1 = Word(ctx.R6 + 48u);
            // For example, cursor 3 plus step 2 gives 5, which is stored before the span check
            // decides whether it is wrapped or reduced.
            ctx.R1 = ctx.R1 + ctx.R0;
            // R12 keeps the step, because R0 is reused for the table address before the product is
            // formed.
            ctx.R12 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(34104096u);
            ctx.R0 = 34628937u;
            Write32(ctx.R6 + 48u, ctx.R1);
            ctx.R3 = Read8(ctx.R0 + ctx.R2);
            ctx.R0 = ctx.R12;
            // The span is step × byte +1, the same product the bit-6 wrap adds. With step 2 and
            // byte +1 = 3 the span is 6, so a cursor of 5 is below it and goes to L13.
            uint kg = ctx.R0 * ctx.R3;
            ctx.R3 = kg;
            uint kh = ctx.R1;
            uint ki = ctx.R3;
            uint kj = kh - ki;
            ctx.N = (int)kj < 0;
            ctx.V = (int)((kh ^ ki) & (kh ^ kj)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103738u, true);
                goto L13;
            }

            Cycles += CPUTiming.FetchCycles(34103680u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34104092u);
            // The type is read through 34628938 with R2 = 34×n. It is the same record type byte
            // that L23 uses for the dispatch.
            ctx.R0 = 34628938u;
            ctx.R0 = Read8(ctx.R0 + ctx.R2);
            uint kk = ctx.R0 - 15u;
            ctx.Z = kk == 0u;
            uint kl, km, kn;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103712u, true);
            }
            else
            {
                // At or above step × byte +1, types other than 15 wrap by subtracting that
                // product. For example, with step 2, byte +1 = 3 and cursor 5, the cursor becomes
                // 7 - 6 = 1.
                Cycles += CPUTiming.FetchCycles(34103680u, 2, true);
                kl = ctx.R1;
                km = ctx.R3;
                kn = kl - km;
                ctx.C = kl >= km;
                ctx.V = (int)((kl ^ km) & (kl ^ kn)) < 0;
                ctx.R0 = kn;
                Cycles += CPUTiming.JumpCycles(34103752u, true);
                goto L14;
            }

            L12:
            Cycles += CPUTiming.FetchCycles(34103712u, 10, true);
            Cycles += CPUTiming.ReadWordCycles(34104080u);
            // Type 15 pins the cursor to count-1. It raises state+40 by 1 only while state+40 +
            // count - 1 is below the word at state+112. For example, count 5, state+40 = 2 and
            // limit 8 give 6 < 8, so state+40 becomes 3.
            ctx.R0 = 35276912u;
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = ctx.R0 - 1u;
            Write32(ctx.R6 + 48u, ctx.R1);
            ctx.R1 = Word(ctx.R6 + 40u);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R2 = ctx.R0 - 1u;
            ctx.R0 = Word(ctx.R6 + 112u);
            uint ko = ctx.R2;
            uint kp = ctx.R0;
            uint kq = ko - kp;
            ctx.N = (int)kq < 0;
            ctx.C = ko >= kp;
            ctx.V = (int)((ko ^ kp) & (ko ^ kq)) < 0;
            // N == V means state+40 + count - 1 is at or above the limit at state+112. In that
            // case state+40 is left unchanged and only the cursor store above takes effect.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103754u, true);
                goto L15;
            }

            Cycles += CPUTiming.FetchCycles(34103712u, 3, true);
            uint kr = ctx.R1;
            uint ks = 1u;
            // The add through kr and ks only sets C and V as well. The stored value is simply
            // state+40 + 1.
            uint kt = kr + ks;
            ctx.C = kt < kr;
            ctx.V = (int)((kr ^ kt) & (ks ^ kt)) < 0;
            ctx.R0 = kt;
            Write32(ctx.R6 + 40u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34103754u, true);
            goto L15;
            L13:
            Cycles += CPUTiming.FetchCycles(34103712u, 3, true) + CPUTiming.FetchCycles(34103744u, 1, true);
            Cycles += CPUTiming.ReadWordCycles(34104080u);
            // Without a wrap, a non-zero count reduces a cursor at or above count by count. For
            // example, count 5 and cursor 6 give 1. Count 0 leaves the cursor unchanged.
            ctx.R0 = 35276912u;
            // In straight-line flow L13 is reached only from the span compare above, so R1 still
            // holds cursor + step, the value already stored at state+48.
            ctx.R0 = Word(ctx.R0);
            uint ku = ctx.R0;
            uint kv = 0u;
            uint kw = ku - kv;
            ctx.Z = kw == 0u;
            ctx.C = ku >= kv;
            ctx.V = (int)((ku ^ kv) & (ku ^ kw)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103754u, true);
                goto L15;
            }

            Cycles += CPUTiming.FetchCycles(34103744u, 2, true);
            uint kx = ctx.R1;
            uint ky = ctx.R0;
            uint kz = kx - ky;
            ctx.N = (int)kz < 0;
            ctx.C = kx >= ky;
            ctx.V = (int)((kx ^ ky) & (kx ^ kz)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103754u, true);
                goto L15;
            }

            Cycles += CPUTiming.FetchCycles(34103744u, 1, true);
            // Only one count is subtracted. For example, count 5 and cursor 11 give 6, which is
            // still at or above count.
            uint la = ctx.R1;
            uint lb = ctx.R0;
            uint lc = la - lb;
            ctx.C = la >= lb;
            ctx.V = (int)((la ^ lb) & (la ^ lc)) < 0;
            ctx.R0 = lc;
            // L14 is the single store shared by the bit-7 wrap and the count reduction from L13.
            // Both leave the new cursor in R0, and R6 is the state base on each path.
            L14:
            Cycles += CPUTiming.FetchCycles(34103744u, 1, true);
            Write32(ctx.R6 + 48u, ctx.R0);
            L15:
            Cycles += CPUTiming.FetchCycles(34103744u, 4, true);
            // The bit-5 (32) test is stored at sp+60 even when it is zero. The handlers below read
            // it after R5 has been given another use.
            ctx.R0 = 32u;
            uint ld = ctx.R0 & ctx.R5;
            ctx.Z = ld == 0u;
            ctx.R0 = ld;
            Write32(ctx.R13 + 60u, ctx.R0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103800u, true);
                goto L19;
            }

            Cycles += CPUTiming.FetchCycles(34103744u, 7, true) + CPUTiming.FetchCycles(34103776u, 3, true);
            // Bit 5 finds the step the same way as bits 6 and 7: the table base in R7 plus 34×n
            // built from state+120.
            ctx.R1 = Word(ctx.R6 + 120u);
            ctx.R0 = 34u;
            uint le = ctx.R1 * ctx.R0;
            ctx.R0 = le;
            ctx.N = (int)le < 0;
            ctx.Z = le == 0u;
            // The step and cursor are spilled to sp+88 and sp+24 because R0 to R3 are argument and
            // scratch registers under the ARM calling convention. They cannot be relied on after
            // the call.
            ctx.R0 = Read8(ctx.R7 + ctx.R0);
            Write32(ctx.R13 + 88u, ctx.R0);
            ctx.R0 = Word(ctx.R6 + 48u);
            ctx.R1 = Word(ctx.R13 + 88u);
            Write32(ctx.R13 + 24u, ctx.R0);
            // Every call to FUN_020185E8 is charged with false. The other callees and the branches
            // inside this method pass true, except the return jump, which passes the target's low
            // bit.
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            // R14 is set to the call site + 1 so the return lands in Thumb state. The resume key
            // for this site is the even address passed to PushActiveCall and TryResumeAt.
            ctx.R14 = 34103783u;
            // Push and Pop bracket the call so an unwind can identify this site. If an unwind
            // cannot resume here, the function returns at once, without running the epilogue or
            // restoring R13.
            Recomp.PushActiveCall(34103782u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103782u))
            {
                return;
            }

            L16:
            Cycles += CPUTiming.FetchCycles(34103776u, 2, true);
            // If the call leaves R1 zero, the cursor becomes cursor + step - 1; otherwise it
            // becomes cursor - 1. For example, step 3, cursor 6 and R1 = 0 give 8.
            uint lf = ctx.R1;
            ctx.Z = lf == 0u;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103794u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103776u, 4, true);
                ctx.R1 = Word(ctx.R13 + 24u);
                ctx.R0 = Word(ctx.R13 + 88u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Cycles += CPUTiming.JumpCycles(34103796u, true);
                goto L18;
            }

            L17:
            Cycles += CPUTiming.FetchCycles(34103776u, 1, true);
            // When R1 is non-zero, the cursor is read again from state+48 rather than from sp+24.
            // Both hold the value stored before the call unless the call changed state+48.
            ctx.R0 = Word(ctx.R6 + 48u);
            L18:
            Cycles += CPUTiming.FetchCycles(34103776u, 2, true);
            // Both branches end in this shared decrement at L18, which is why the R1 = 0 branch
            // adds the whole step first.
            ctx.R0 = ctx.R0 - 1u;
            Write32(ctx.R6 + 48u, ctx.R0);
            L19:
            Cycles += CPUTiming.FetchCycles(34103776u, 4, true);
            // The bit-4 (16) test is stored at sp+56 for the same reason as sp+60: R5 is
            // overwritten just below.
            ctx.R0 = 16u;
            uint lg = ctx.R0 & ctx.R5;
            ctx.Z = lg == 0u;
            ctx.R0 = lg;
            Write32(ctx.R13 + 56u, ctx.R0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103844u, true);
                goto L23;
            }

            Cycles += CPUTiming.FetchCycles(34103808u, 9, true);
            ctx.R1 = Word(ctx.R6 + 120u);
            ctx.R0 = 34u;
            uint lh = ctx.R1 * ctx.R0;
            ctx.R0 = lh;
            // R5 now holds the step, which ends its use as the move bits for the rest of the call.
            ctx.R5 = Read8(ctx.R7 + ctx.R0);
            ctx.R0 = Word(ctx.R6 + 48u);
            uint li = ctx.R5;
            uint lj = 0u;
            uint lk = li + lj;
            ctx.N = (int)lk < 0;
            ctx.Z = lk == 0u;
            ctx.C = lk < li;
            ctx.V = (int)((li ^ lk) & (lj ^ lk)) < 0;
            ctx.R1 = lk;
            // sp+20 keeps the pre-call cursor for the cursor - step + 1 branch at L20. The other
            // branch reads state+48 again at L21.
            Write32(ctx.R13 + 20u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34103827u;
            Recomp.PushActiveCall(34103826u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103826u))
            {
                return;
            }

            L20:
            Cycles += CPUTiming.FetchCycles(34103808u, 3, true);
            // If R1 from the call is at least step-1 (signed), the cursor becomes cursor - step +
            // 1; otherwise it becomes cursor + 1. For example, step 3, cursor 5 and R1 = 2 give 3.
            ctx.R0 = ctx.R5 - 1u;
            uint ll = ctx.R1;
            uint lm = ctx.R0;
            uint ln = ll - lm;
            ctx.N = (int)ln < 0;
            ctx.V = (int)((ll ^ lm) & (ll ^ ln)) < 0;
            // N != V means R1 is below step-1, for example R1 = 1 with step 3. The cursor then
            // simply becomes cursor + 1 through L21 and L22.
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34103838u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103808u, 3, true);
                ctx.R0 = Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R0 - ctx.R5;
                Cycles += CPUTiming.JumpCycles(34103840u, true);
                goto L22;
            }

            L21:
            Cycles += CPUTiming.FetchCycles(34103808u, 1, true);
            ctx.R0 = Word(ctx.R6 + 48u);
            // L22 is the +1 that both branches share, so the branch for a large R1 only needs to
            // subtract the step before it.
            L22:
            Cycles += CPUTiming.FetchCycles(34103840u, 2, true);
            ctx.R0 = ctx.R0 + 1u;
            Write32(ctx.R6 + 48u, ctx.R0);
            L23:
            Cycles += CPUTiming.FetchCycles(34103840u, 8, true);
            // R5 becomes the record offset 34×n, which every handler below uses to reach record
            // bytes and tables. Types above 18 (unsigned compare) skip all handlers and go to
            // L100.
            ctx.R1 = Word(ctx.R6 + 120u);
            ctx.R0 = 34u;
            ctx.R5 = ctx.R1;
            uint lo = ctx.R0 * ctx.R5;
            ctx.R5 = lo;
            Cycles += CPUTiming.ReadWordCycles(34104092u);
            ctx.R0 = 34628938u;
            // Types 0 to 18 go on to the table. For example, type 18 gives lr = 0 with Z set and
            // still dispatches, while 19 has C set and Z clear and goes to L100.
            ctx.R0 = Read8(ctx.R0 + ctx.R5);
            uint lp = ctx.R0;
            uint lq = 18u;
            uint lr = lp - lq;
            ctx.Z = lr == 0u;
            ctx.C = lp >= lq;
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34103862u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34103840u, 1, true);
                Cycles += CPUTiming.JumpCycles(34105538u, true);
                goto L100;
            }

            L24:
            Cycles += CPUTiming.FetchCycles(34103840u, 5, true) + CPUTiming.FetchCycles(34103872u, 1, true);
            // Doubling the type turns it into a halfword offset. Type 5, for example, reads the
            // entry at 34103874 + 10 = 34103884.
            uint ls = ctx.R0;
            uint lt = ctx.R0;
            uint lu = ls + lt;
            ctx.V = (int)((ls ^ lu) & (lt ^ lu)) < 0;
            ctx.R0 = lu;
            // The handler offset is the signed halfword at 34103874 + 2×type, added to 34103876.
            // For type 1, the halfword is read at 34103876.
            ctx.R0 = ctx.R0 + 34103868u;
            ctx.R0 = Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift pair sign-extends the halfword, so the offset added to 34103876 is a
            // signed value from -32768 to 32767.
            uint lv = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = lv;
            // An entry of 36, for example, gives 34103876 + 36 = 34103912, which is the label L25.
            uint lw = 34103876u + ctx.R0;
            Cycles += CPUTiming.JumpCycles(lw, true);
            // The low bit of the computed target is cleared before matching, the same way the
            // epilogue masks popped targets, so an odd target lands on the same label.
            uint lx = lw & 4294967294u;
            // Every reachable target has a label here. Any other computed target throws
            // SwitchError rather than running on from an unknown point.
            if (lx <= 34104604u)
            {
                // The targets are split into four address ranges that do not overlap. Each switch
                // holds only a few cases, and each label is tested in exactly one range.
                switch (lx)
                {
                    case 34103912:
                        goto L25;
                    case 34103918:
                        goto L26;
                    case 34103980:
                        goto L31;
                    case 34104142:
                        goto L35;
                    case 34104160:
                        goto L36;
                    case 34104248:
                        goto L39;
                    case 34104322:
                        goto L42;
                    case 34104452:
                        goto L48;
                    case 34104604:
                        goto L54;
                }
            }
            else if (lx <= 34105024u)
            {
                switch (lx)
                {
                    case 34104846:
                        goto L65;
                    case 34104924:
                        goto L71;
                    case 34104962:
                        goto L73;
                    case 34105024:
                        goto L75;
                }
            }
            else if (lx <= 34105094u)
            {
                switch (lx)
                {
                    case 34105090:
                        goto L78;
                    case 34105094:
                        goto L79;
                }
            }
            else
            {
                switch (lx)
                {
                    case 34105178:
                        goto L83;
                    case 34105320:
                        goto L90;
                    case 34105538:
                        goto L100;
                }
            }

            throw Recomp.SwitchError("FUN_02085FFC", 34103872u, lw);
            L25:
            Cycles += CPUTiming.FetchCycles(34103904u, 3, true);
            ctx.R0 = 0u;
            // This handler only clears word 0 of the output record and leaves the rest of it as it
            // was.
            Write32(ctx.R4, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L26:
            Cycles += CPUTiming.FetchCycles(34103904u, 9, true) + CPUTiming.FetchCycles(34103936u, 1, true);
            // Record fields set by the filling handlers are +0 = 1, +4 = 0, +8 = 0 or 1 depending
            // on the handler, +20 = 1 and +24 = 3. +12 and +16 come from the signed halfword
            // tables at table record +4 and +14.
            ctx.R0 = 0u;
            // R7 stops being the table base here and becomes the step, which is passed again as R1
            // to the second call.
            ctx.R7 = Read8(ctx.R7 + ctx.R5);
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Word(ctx.R6 + 48u);
            // Adding 0 moves the step into R1 as the second argument and sets the flags. R0 is the
            // cursor just read from state+48.
            uint ly = ctx.R7;
            uint lz = 0u;
            uint ma = ly + lz;
            ctx.N = (int)ma < 0;
            ctx.Z = ma == 0u;
            ctx.C = ma < ly;
            ctx.V = (int)((ly ^ ma) & (lz ^ ma)) < 0;
            ctx.R1 = ma;
            // The cursor is spilled at sp+16 because R0 carries both the argument and a result of
            // the call.
            Write32(ctx.R13 + 16u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34103939u;
            Recomp.PushActiveCall(34103938u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103938u))
            {
                return;
            }

            L27:
            Cycles += CPUTiming.FetchCycles(34103936u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(34104100u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            // R1 after the call, times 2, indexes the signed halfword table at 34628940 + 34×n,
            // which is table record +4.
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            // For example, n = 2 and R1 = 3 after the call read the halfword at 34628940 + 68 + 6
            // = 34629014, and that value is stored at +12.
            uint mb = ctx.R7;
            uint mc = 0u;
            uint md = mb + mc;
            ctx.N = (int)md < 0;
            ctx.Z = md == 0u;
            ctx.C = md < mb;
            ctx.V = (int)((mb ^ md) & (mc ^ md)) < 0;
            ctx.R1 = md;
            Write32(ctx.R4 + 12u, ctx.R0);
            // The second call gets the same arguments as the first: the cursor from sp+16 and the
            // step from R7. Its R0 result is used this time, not R1.
            ctx.R0 = Word(ctx.R13 + 16u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34103957u;
            Recomp.PushActiveCall(34103956u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103956u))
            {
                return;
            }

            L28:
            Cycles += CPUTiming.FetchCycles(34103936u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34104104u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            // For example, n = 2 and R0 = 1 after the second call read the halfword at 34628950 +
            // 68 + 2 = 34629020.
            ctx.R0 = ctx.R2 + ctx.R5;
            // R0 after the second call, times 2, indexes the signed halfword table at 34628950 +
            // 34×n, which is table record +14.
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            L29:
            Cycles += CPUTiming.FetchCycles(34103936u, 2, true) + CPUTiming.FetchCycles(34103968u, 4, true);
            // L29 is entered by falling through from L28 and by the jump from L38. It opens a
            // block with its own events check before the stores.
            Recomp.NoteBlock(ctx, 34103964u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34103964u);
            }

            // This tail is shared by L26, L38 and L77. It stores +16, sets +24 to 3 and +0 to 1,
            // and L30 then clears +4.
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            L30:
            Cycles += CPUTiming.FetchCycles(34103968u, 2, true);
            Recomp.NoteBlock(ctx, 34103976u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34103976u);
            }

            // R0 is not reset at L30, so +4 receives whatever R0 holds on arrival. L29 leaves 0,
            // and the jump from L77 leaves the 1 it has just written to +0.
            Write32(ctx.R4 + 4u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L31:
            Cycles += CPUTiming.FetchCycles(34103968u, 10, true) + CPUTiming.FetchCycles(34104000u, 7, true);
            // Both +8 and +20 get 1 from the same register value here. L26 writes 0 to +8 instead.
            ctx.R0 = 1u;
            Write32(ctx.R4 + 8u, ctx.R0);
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            // The word at 35250688 points to an array of 48-byte entries indexed by state+108; for
            // example, index 2 is base + 96. This handler adds entry +24 and +28 to the two table
            // values and stores cursor + 1 at entry +32.
            ctx.R1 = Word(ctx.R6 + 108u);
            // The step goes to sp+84 because R0 is needed at once for the 48 × state+108 product,
            // which is itself parked at sp+80.
            Write32(ctx.R13 + 84u, ctx.R0);
            ctx.R0 = 48u;
            uint me = ctx.R1 * ctx.R0;
            ctx.R0 = me;
            ctx.N = (int)me < 0;
            ctx.Z = me == 0u;
            Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R0 = Word(ctx.R6 + 48u);
            ctx.R1 = Word(ctx.R13 + 84u);
            // The cursor is parked at sp+12. It is the first argument of both calls and the base
            // of the cursor + 1 store at L34.
            Write32(ctx.R13 + 12u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104108u);
            ctx.R0 = 35250688u;
            // R7 becomes the entry array base. It survives both calls because the ARM calling
            // convention preserves R4 to R11.
            ctx.R7 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104015u;
            Recomp.PushActiveCall(34104014u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104014u))
            {
                return;
            }

            L32:
            Cycles += CPUTiming.FetchCycles(34104000u, 9, true) + CPUTiming.FetchCycles(34104032u, 4, true);
            // The entry address R7 + sp+80 is rebuilt after the call. Its word +24 is added to the
            // record +4 table value; for example, 100 and a halfword of -8 give 92 at +12.
            ctx.R0 = Word(ctx.R13 + 80u);
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R2 = Word(ctx.R0 + 24u);
            Cycles += CPUTiming.ReadWordCycles(34104100u);
            ctx.R0 = 34628940u;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 84u);
            uint mf = ctx.R2;
            uint mg = ctx.R0;
            uint mh = mf + mg;
            ctx.N = (int)mh < 0;
            ctx.Z = mh == 0u;
            ctx.C = mh < mf;
            ctx.V = (int)((mf ^ mh) & (mg ^ mh)) < 0;
            ctx.R0 = mh;
            Write32(ctx.R4 + 12u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104041u;
            Recomp.PushActiveCall(34104040u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104040u))
            {
                return;
            }

            L33:
            Cycles += CPUTiming.FetchCycles(34104032u, 5, true);
            ctx.R1 = Word(ctx.R13 + 80u);
            ctx.R0 = ctx.R0 << 1;
            // R3 keeps the entry address into L34, where word +28 is read and cursor + 1 is later
            // stored at +32.
            ctx.R3 = ctx.R7 + ctx.R1;
            Cycles += CPUTiming.ReadWordCycles(34104104u);
            ctx.R1 = 34628950u;
            // Control falls through into L34. The jump charge is made even though the next label
            // is reached without a goto.
            Cycles += CPUTiming.JumpCycles(34104112u, true);
            L34:
            Cycles += CPUTiming.FetchCycles(34104096u, 8, true) + CPUTiming.FetchCycles(34104128u, 7, true);
            // Word +28 of the entry plays the same part for +16 that word +24 played for +12.
            ctx.R2 = Word(ctx.R3 + 28u);
            ctx.R1 = ctx.R1 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R2 + ctx.R0;
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R0 = ctx.R0 + 1u;
            // cursor + 1 is read back from sp+12 because R0 has been reused since the spill.
            Write32(ctx.R3 + 32u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L35:
            Cycles += CPUTiming.FetchCycles(34104128u, 9, true);
            // This handler stores cursor + 1 at entry +32 first and then falls into L36. L36 is
            // also a direct table target, and on that path +32 is not written.
            ctx.R0 = Word(ctx.R6 + 48u);
            ctx.R3 = Word(ctx.R6 + 108u);
            ctx.R1 = ctx.R0 + 1u;
            Cycles += CPUTiming.ReadWordCycles(34104968u);
            ctx.R0 = 35250688u;
            ctx.R2 = 48u;
            ctx.R0 = Word(ctx.R0);
            // The entry address is the pointer at 35250688 plus 48 × state+108. For index 3 it is
            // the pointer plus 144.
            uint mi = ctx.R3 * ctx.R2;
            ctx.R2 = mi;
            ctx.R0 = ctx.R0 + ctx.R2;
            Write32(ctx.R0 + 32u, ctx.R1);
            L36:
            Cycles += CPUTiming.FetchCycles(34104160u, 16, true) + CPUTiming.FetchCycles(34104192u, 6, true);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R1 = Word(ctx.R6 + 120u);
            ctx.R0 = 34u;
            uint mj = ctx.R1 * ctx.R0;
            ctx.R0 = mj;
            Write32(ctx.R13 + 76u, ctx.R0);
            // R7 must still be the table base 34628936 when L36 is entered, whether directly from
            // the dispatch or through L35, because the step is read at R7 + 34×n.
            ctx.R0 = Read8(ctx.R7 + ctx.R0);
            ctx.R1 = Word(ctx.R6 + 108u);
            Write32(ctx.R13 + 72u, ctx.R0);
            // R7 is given state+108 by an add of 0 and then multiplied by 48. The table base in R7
            // is no longer needed once the step is saved at sp+72.
            uint mk = ctx.R1;
            uint ml = 0u;
            uint mm = mk + ml;
            ctx.C = mm < mk;
            ctx.V = (int)((mk ^ mm) & (ml ^ mm)) < 0;
            ctx.R7 = mm;
            ctx.R0 = 48u;
            uint mn = ctx.R0 * ctx.R7;
            ctx.R7 = mn;
            ctx.N = (int)mn < 0;
            ctx.Z = mn == 0u;
            ctx.R0 = Word(ctx.R6 + 48u);
            ctx.R1 = Word(ctx.R13 + 72u);
            // sp+8 holds the cursor as the first argument of both calls here, the counterpart of
            // sp+12 in the handler at L31.
            Write32(ctx.R13 + 8u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104968u);
            ctx.R0 = 35250688u;
            // R5 and R7 are reused as the entry array base and 48 × state+108. The record offset
            // is spilled at sp+76 so the tables can still be reached after the calls.
            ctx.R5 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104205u;
            Recomp.PushActiveCall(34104204u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104204u))
            {
                return;
            }

            L37:
            Cycles += CPUTiming.FetchCycles(34104192u, 10, true) + CPUTiming.FetchCycles(34104224u, 3, true);
            // The table +4 lookup uses the offset from sp+76 because R5 now holds the entry array
            // base. R2 is the R1 result doubled into a halfword offset.
            ctx.R2 = ctx.R1 << 1;
            ctx.R0 = ctx.R5 + ctx.R7;
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R3 = 34628940u;
            ctx.R1 = Word(ctx.R13 + 76u);
            ctx.R0 = Word(ctx.R0 + 24u);
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            uint ml1 = ctx.R0;
            uint ml2 = ctx.R1;
            uint ml3 = ml1 + ml2;
            ctx.N = (int)ml3 < 0;
            ctx.Z = ml3 == 0u;
            ctx.C = ml3 < ml1;
            ctx.V = (int)((ml1 ^ ml3) & (ml2 ^ ml3)) < 0;
            ctx.R0 = ml3;
            Write32(ctx.R4 + 12u, ctx.R0);
            // Both arguments are reloaded from sp+8 and sp+72, since R0 and R1 were consumed by
            // the first lookup.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = Word(ctx.R13 + 72u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104231u;
            Recomp.PushActiveCall(34104230u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104230u))
            {
                return;
            }

            L38:
            Cycles += CPUTiming.FetchCycles(34104224u, 9, true);
            ctx.R2 = ctx.R0 << 1;
            ctx.R1 = ctx.R5 + ctx.R7;
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R3 = 34628950u;
            ctx.R0 = Word(ctx.R13 + 76u);
            // Word +28 of the entry plus the record +14 value is left in R0, and L29 stores it at
            // +16.
            ctx.R1 = Word(ctx.R1 + 28u);
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R0 = SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            // The result rejoins the shared tail at L29, which completes the record with +8 left
            // at 0.
            Cycles += CPUTiming.JumpCycles(34103964u, true);
            goto L29;
            L39:
            Cycles += CPUTiming.FetchCycles(34104224u, 4, true) + CPUTiming.FetchCycles(34104256u, 6, true);
            // This handler makes the same calls and table lookups as L26, but it sets +8 to 1 and
            // ends with a store 512 bytes past the entry array pointer.
            ctx.R0 = 1u;
            Write32(ctx.R4 + 8u, ctx.R0);
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            // R7 becomes the cursor read before the calls. It survives both calls and supplies the
            // first argument of each.
            ctx.R7 = Word(ctx.R6 + 48u);
            // The step is stored at sp+68 and read straight back into R1, so sp+68 is its only
            // copy once R1 is reused after the first call.
            Write32(ctx.R13 + 68u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 68u);
            uint ml4 = ctx.R7;
            uint ml5 = 0u;
            uint ml6 = ml4 + ml5;
            ctx.N = (int)ml6 < 0;
            ctx.Z = ml6 == 0u;
            ctx.C = ml6 < ml4;
            ctx.V = (int)((ml4 ^ ml6) & (ml5 ^ ml6)) < 0;
            ctx.R0 = ml6;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104269u;
            Recomp.PushActiveCall(34104268u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104268u))
            {
                return;
            }

            L40:
            Cycles += CPUTiming.FetchCycles(34104256u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 68u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint ml7 = ctx.R7;
            uint ml8 = 0u;
            uint ml9 = ml7 + ml8;
            ctx.N = (int)ml9 < 0;
            ctx.Z = ml9 == 0u;
            ctx.C = ml9 < ml7;
            ctx.V = (int)((ml7 ^ ml9) & (ml8 ^ ml9)) < 0;
            ctx.R0 = ml9;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104287u;
            Recomp.PushActiveCall(34104286u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104286u))
            {
                return;
            }

            L41:
            Cycles += CPUTiming.FetchCycles(34104256u, 1, true) + CPUTiming.FetchCycles(34104288u, 16, true)
                      + CPUTiming.FetchCycles(34104320u, 1, true);
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            // R2 takes cursor + 1 from R7 before R0 and R1 are reused for the record stores.
            ctx.R2 = ctx.R7 + 1u;
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34104968u);
            ctx.R0 = 35250688u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 1u;
            // 1 << 9 is 512, so cursor + 1 goes into the word 512 bytes past the pointer read from
            // 35250688, not into a 48-byte entry.
            ctx.R0 = ctx.R0 << 9;
            Write32(ctx.R1 + ctx.R0, ctx.R2);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L42:
            Cycles += CPUTiming.FetchCycles(34104320u, 15, true) + CPUTiming.FetchCycles(34104352u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34104980u);
            // Bytes 15 to 17 of the table at 34535848 are copied to sp+121 to sp+123 as upper
            // limits for each cursor position. Only these three bytes are filled, so the limit
            // lookup covers cursor 0 to 2.
            ctx.R1 = 34535848u;
            ctx.R0 = ctx.R13 + 116u;
            ctx.R2 = Read8(ctx.R1 + 15u);
            // R0 points at sp+116, so offsets +5 to +7 land on sp+121 to sp+123.
            Write8(ctx.R0 + 5u, (byte)ctx.R2);
            ctx.R2 = Read8(ctx.R1 + 16u);
            Write8(ctx.R0 + 6u, (byte)ctx.R2);
            ctx.R1 = Read8(ctx.R1 + 17u);
            Write8(ctx.R0 + 7u, (byte)ctx.R1);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 64u);
            uint mm1 = ctx.R7;
            uint mm2 = 0u;
            uint mm3 = mm1 + mm2;
            ctx.N = (int)mm3 < 0;
            ctx.Z = mm3 == 0u;
            ctx.C = mm3 < mm1;
            ctx.V = (int)((mm1 ^ mm3) & (mm2 ^ mm3)) < 0;
            ctx.R0 = mm3;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104361u;
            Recomp.PushActiveCall(34104360u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104360u))
            {
                return;
            }

            L43:
            Cycles += CPUTiming.FetchCycles(34104352u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 64u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mm4 = ctx.R7;
            uint mm5 = 0u;
            uint mm6 = mm4 + mm5;
            ctx.N = (int)mm6 < 0;
            ctx.Z = mm6 == 0u;
            ctx.C = mm6 < mm4;
            ctx.V = (int)((mm4 ^ mm6) & (mm5 ^ mm6)) < 0;
            ctx.R0 = mm6;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104379u;
            Recomp.PushActiveCall(34104378u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104378u))
            {
                return;
            }

            L44:
            Cycles += CPUTiming.FetchCycles(34104352u, 3, true) + CPUTiming.FetchCycles(34104384u, 11, true);
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            // With bit 32 in this call, the byte at 35256258 + cursor is decremented unless it is
            // already 0. With bit 16, L45 increments it while it is below its limit. Both can
            // apply in the same call.
            ctx.R0 = Word(ctx.R13 + 60u);
            uint mm7 = ctx.R0;
            ctx.Z = mm7 == 0u;
            uint mm8, mm9;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104418u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104384u, 4, true);
                Cycles += CPUTiming.ReadWordCycles(34104984u);
                ctx.R1 = 35256258u;
                // R7 still holds the cursor read before the two calls, so the byte touched is at
                // 35256258 + that cursor; for cursor 2 it is 35256260.
                ctx.R0 = Read8(ctx.R1 + ctx.R7);
                mm8 = ctx.R0;
                mm9 = 1u;
                // The unsigned test (value >= 1) is what keeps a counter of 0 from wrapping round
                // to 255.
                ctx.C = mm8 >= mm9;
                if (!ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34104418u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34104384u, 1, true) + CPUTiming.FetchCycles(34104416u, 1, true);
                    ctx.R0 = ctx.R0 - 1u;
                    Write8(ctx.R1 + ctx.R7, (byte)ctx.R0);
                }
            }

            L45:
            Cycles += CPUTiming.FetchCycles(34104416u, 4, true);
            ctx.R0 = Word(ctx.R13 + 56u);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            // R1 is given the state base so that the cursor can be read again from state+48 for
            // the increment. The decrement above used R7 instead.
            ctx.R1 = 35276784u;
            uint mma = ctx.R0;
            uint mmb = 0u;
            uint mmc = mma - mmb;
            ctx.N = (int)mmc < 0;
            ctx.Z = mmc == 0u;
            ctx.C = mma >= mmb;
            ctx.V = (int)((mma ^ mmb) & (mma ^ mmc)) < 0;
            uint mmd, mme, mmf, mmg, mmh, mmi;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104446u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104416u, 8, true);
                // The limit is read at sp+120 + 1 + cursor, which is sp+121 + cursor, the copy of
                // byte 15 onward.
                ctx.R0 = ctx.R13 + 120u;
                ctx.R3 = Word(ctx.R1 + 48u);
                Cycles += CPUTiming.ReadWordCycles(34104984u);
                ctx.R2 = 35256258u;
                ctx.R0 = ctx.R0 + 1u;
                // For cursor 1 the counter is at 35256259 and the limit at sp+122, a copy of table
                // byte 16. A counter of 3 under a limit of 5 becomes 4; a counter equal to 5 is
                // left alone.
                ctx.R1 = Read8(ctx.R2 + ctx.R3);
                ctx.R0 = Read8(ctx.R0 + ctx.R3);
                mmd = ctx.R1;
                mme = ctx.R0;
                mmf = mmd - mme;
                ctx.N = (int)mmf < 0;
                ctx.Z = mmf == 0u;
                ctx.C = mmd >= mme;
                ctx.V = (int)((mmd ^ mme) & (mmd ^ mmf)) < 0;
                // C set means the counter is at or above its limit under an unsigned compare, and
                // then no increment happens.
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34104446u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34104416u, 2, true);
                    mmg = ctx.R1;
                    mmh = 1u;
                    mmi = mmg + mmh;
                    ctx.N = (int)mmi < 0;
                    ctx.Z = mmi == 0u;
                    ctx.C = mmi < mmg;
                    ctx.V = (int)((mmg ^ mmi) & (mmh ^ mmi)) < 0;
                    ctx.R0 = mmi;
                    // Write8 keeps the low byte. Because the counter was below a byte limit, the
                    // sum always fits in 8 bits.
                    Write8(ctx.R2 + ctx.R3, (byte)ctx.R0);
                }
            }

            L46:
            Cycles += CPUTiming.FetchCycles(34104416u, 1, true) + CPUTiming.FetchCycles(34104448u, 1, true);
            // FUN_02078F4C is called whether or not either counter changed.
            Cycles += CPUTiming.JumpCycles(34049868u, true);
            ctx.R14 = 34104451u;
            Recomp.PushActiveCall(34104450u);
            Funcs.FUN_02078F4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104450u))
            {
                return;
            }

            L47:
            Cycles += CPUTiming.FetchCycles(34104448u, 1, true);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L48:
            Cycles += CPUTiming.FetchCycles(34104448u, 14, true) + CPUTiming.FetchCycles(34104480u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(34104980u);
            // Bytes 6 to 8 of the table at 34535848 are copied to sp+118 to sp+120 as limits for
            // the counters at 35256261 + cursor. The decrement and increment rules match the
            // handler above.
            ctx.R1 = 34535848u;
            ctx.R0 = ctx.R13 + 116u;
            ctx.R2 = Read8(ctx.R1 + 6u);
            // R0 points at sp+116, so offsets +2 to +4 are sp+118 to sp+120. These slots do not
            // overlap the sp+121 to sp+123 copies made by L42.
            Write8(ctx.R0 + 2u, (byte)ctx.R2);
            ctx.R2 = Read8(ctx.R1 + 7u);
            Write8(ctx.R0 + 3u, (byte)ctx.R2);
            ctx.R1 = Read8(ctx.R1 + 8u);
            Write8(ctx.R0 + 4u, (byte)ctx.R1);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            // From here to L52 the handler follows L42, with sp+52 holding the step and the
            // counters at 35256261 instead of 35256258.
            Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 52u);
            uint mmj = ctx.R7;
            uint mmk = 0u;
            uint mml = mmj + mmk;
            ctx.N = (int)mml < 0;
            ctx.Z = mml == 0u;
            ctx.C = mml < mmj;
            ctx.V = (int)((mmj ^ mml) & (mmk ^ mml)) < 0;
            ctx.R0 = mml;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104491u;
            Recomp.PushActiveCall(34104490u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104490u))
            {
                return;
            }

            L49:
            Cycles += CPUTiming.FetchCycles(34104480u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 52u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mmm = ctx.R7;
            uint mmn = 0u;
            uint mmo = mmm + mmn;
            ctx.N = (int)mmo < 0;
            ctx.Z = mmo == 0u;
            ctx.C = mmo < mmm;
            ctx.V = (int)((mmm ^ mmo) & (mmn ^ mmo)) < 0;
            ctx.R0 = mmo;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104509u;
            Recomp.PushActiveCall(34104508u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104508u))
            {
                return;
            }

            L50:
            Cycles += CPUTiming.FetchCycles(34104480u, 2, true) + CPUTiming.FetchCycles(34104512u, 12, true);
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 60u);
            uint mmp = ctx.R0;
            ctx.Z = mmp == 0u;
            uint mmq, mmr;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104548u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104512u, 4, true);
                Cycles += CPUTiming.ReadWordCycles(34104992u);
                ctx.R1 = 35256261u;
                // For cursor 0 the byte is 35256261 itself, the first of the three values packed
                // at L53.
                ctx.R0 = Read8(ctx.R1 + ctx.R7);
                mmq = ctx.R0;
                mmr = 1u;
                ctx.C = mmq >= mmr;
                if (!ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34104548u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34104544u, 2, true);
                    ctx.R0 = ctx.R0 - 1u;
                    Write8(ctx.R1 + ctx.R7, (byte)ctx.R0);
                }
            }

            L51:
            Cycles += CPUTiming.FetchCycles(34104544u, 4, true);
            ctx.R0 = Word(ctx.R13 + 56u);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            ctx.R1 = 35276784u;
            uint mms = ctx.R0;
            uint mmt = 0u;
            uint mmu = mms - mmt;
            ctx.N = (int)mmu < 0;
            ctx.Z = mmu == 0u;
            ctx.C = mms >= mmt;
            ctx.V = (int)((mms ^ mmt) & (mms ^ mmu)) < 0;
            uint mmv, mmw, mmx, mmy, mmz, mna;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104576u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104544u, 8, true);
                // The limit is read at sp+116 + 2 + cursor, matching the copy to sp+118.
                ctx.R0 = ctx.R13 + 116u;
                ctx.R3 = Word(ctx.R1 + 48u);
                Cycles += CPUTiming.ReadWordCycles(34104992u);
                ctx.R2 = 35256261u;
                ctx.R0 = ctx.R0 + 2u;
                // For cursor 2 the counter is 35256263 and the limit sp+120, the copy of table
                // byte 8.
                ctx.R1 = Read8(ctx.R2 + ctx.R3);
                ctx.R0 = Read8(ctx.R0 + ctx.R3);
                mmv = ctx.R1;
                mmw = ctx.R0;
                mmx = mmv - mmw;
                ctx.N = (int)mmx < 0;
                ctx.Z = mmx == 0u;
                ctx.C = mmv >= mmw;
                ctx.V = (int)((mmv ^ mmw) & (mmv ^ mmx)) < 0;
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34104576u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34104544u, 2, true);
                    mmy = ctx.R1;
                    mmz = 1u;
                    mna = mmy + mmz;
                    ctx.N = (int)mna < 0;
                    ctx.Z = mna == 0u;
                    ctx.C = mna < mmy;
                    ctx.V = (int)((mmy ^ mna) & (mmz ^ mna)) < 0;
                    ctx.R0 = mna;
                    Write8(ctx.R2 + ctx.R3, (byte)ctx.R0);
                }
            }

            L52:
            Cycles += CPUTiming.FetchCycles(34104576u, 2, true);
            // FUN_02078FE4 runs after both counter rules, and the packing below reads the counters
            // only after it returns.
            Cycles += CPUTiming.JumpCycles(34050020u, true);
            ctx.R14 = 34104581u;
            Recomp.PushActiveCall(34104580u);
            Funcs.FUN_02078FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104580u))
            {
                return;
            }

            L53:
            Cycles += CPUTiming.FetchCycles(34104576u, 12, true);
            // The three counters are packed into the byte at 35256250: counter 2 shifted left 3,
            // counter 0 shifted left 1, and counter 1 as is, all ORed. For example, 1, 1 and 2
            // give 2 | 1 | 16 = 19. Write8 keeps only the low 8 bits.
            Cycles += CPUTiming.ReadWordCycles(34104992u);
            ctx.R0 = 35256261u;
            ctx.R1 = Read8(ctx.R0 + 2u);
            ctx.R2 = ctx.R1 << 3;
            ctx.R1 = Read8(ctx.R0);
            ctx.R0 = Read8(ctx.R0 + 1u);
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(34104996u);
            ctx.R0 = 35256250u;
            // The byte is rebuilt from all three counters each time, so counters that did not
            // change keep their fields as well.
            Write8(ctx.R0, (byte)ctx.R1);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L54:
            Cycles += CPUTiming.FetchCycles(34104576u, 2, true) + CPUTiming.FetchCycles(34104608u, 9, true);
            // The fill follows L26, with sp+48 holding the step. What differs is the work after
            // it, driven by bits 16 and 32 and the slot words at 35277320.
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 48u);
            uint mnb = ctx.R7;
            uint mnc = 0u;
            uint mnd = mnb + mnc;
            ctx.N = (int)mnd < 0;
            ctx.Z = mnd == 0u;
            ctx.C = mnd < mnb;
            ctx.V = (int)((mnb ^ mnd) & (mnc ^ mnd)) < 0;
            ctx.R0 = mnd;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104627u;
            Recomp.PushActiveCall(34104626u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104626u))
            {
                return;
            }

            L55:
            Cycles += CPUTiming.FetchCycles(34104608u, 7, true) + CPUTiming.FetchCycles(34104640u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 48u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mne = ctx.R7;
            uint mnf = 0u;
            uint mng = mne + mnf;
            ctx.N = (int)mng < 0;
            ctx.Z = mng == 0u;
            ctx.C = mng < mne;
            ctx.V = (int)((mne ^ mng) & (mnf ^ mng)) < 0;
            ctx.R0 = mng;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104645u;
            Recomp.PushActiveCall(34104644u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104644u))
            {
                return;
            }

            L56:
            Cycles += CPUTiming.FetchCycles(34104640u, 14, true);
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            // With bit 16, FUN_020C9EE4 is called with 15 and the word at 35277320 + 16×cursor.
            // Only a result of exactly 1 leads on to FUN_020C9F60(0, 15, the same word).
            ctx.R0 = Word(ctx.R13 + 56u);
            uint mnh = ctx.R0;
            uint mni = 0u;
            uint mnj = mnh - mni;
            ctx.Z = mnj == 0u;
            ctx.V = (int)((mnh ^ mni) & (mnh ^ mnj)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104704u, true);
                goto L58;
            }

            Cycles += CPUTiming.FetchCycles(34104672u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105000u);
            // R4 stops being the output record pointer here. All record writes for this handler
            // are already done.
            ctx.R4 = 35277320u;
            // Slot words are 16 bytes apart, so cursor 3 reads 35277320 + 48.
            uint mnk = ctx.R7 << 4;
            ctx.C = (ctx.R7 & 268435456u) != 0u;
            ctx.R1 = mnk;
            ctx.R1 = Word(ctx.R4 + ctx.R1);
            // R0 is the first argument, 15. R5 keeps a second copy of 15 because the follow-up
            // call needs 15 as its second argument after R0 is lost to the result.
            ctx.R0 = 15u;
            uint mnl = 15u;
            ctx.N = (int)mnl < 0;
            ctx.Z = mnl == 0u;
            ctx.R5 = mnl;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34104687u;
            Recomp.PushActiveCall(34104686u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104686u))
            {
                return;
            }

            L57:
            Cycles += CPUTiming.FetchCycles(34104672u, 2, true);
            // Only a result of exactly 1 continues to FUN_020C9F60. A result of 0, 2 or any other
            // value skips to L58.
            uint mnm = ctx.R0;
            uint mnn = 1u;
            uint mno = mnm - mnn;
            ctx.Z = mno == 0u;
            ctx.V = (int)((mnm ^ mnn) & (mnm ^ mno)) < 0;
            uint mnp, mnq, mnr;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104704u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104672u, 7, true);
                // The slot word is read again, using the cursor from state+48, as the third
                // argument. R4 still holds 35277320.
                ctx.R2 = Word(ctx.R6 + 48u);
                ctx.R0 = 0u;
                ctx.R2 = ctx.R2 << 4;
                ctx.R2 = Word(ctx.R4 + ctx.R2);
                mnp = ctx.R5;
                mnq = 0u;
                mnr = mnp + mnq;
                ctx.N = (int)mnr < 0;
                ctx.Z = mnr == 0u;
                ctx.C = mnr < mnp;
                ctx.V = (int)((mnp ^ mnr) & (mnq ^ mnr)) < 0;
                ctx.R1 = mnr;
                Cycles += CPUTiming.JumpCycles(34381664u, true);
                ctx.R14 = 34104705u;
                Recomp.PushActiveCall(34104704u);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104704u))
                {
                    return;
                }
            }

            L58:
            Cycles += CPUTiming.FetchCycles(34104704u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            ctx.R0 = 35276784u;
            Cycles += CPUTiming.ReadWordCycles(34104968u);
            // R5 gets the address 35250688, not the pointer stored there. L60 dereferences it.
            ctx.R5 = 35250688u;
            // The bits are re-read from state+6 because R5 no longer holds them. With bit 32, a
            // result of 0 from FUN_020C9EE4 leads to FUN_020C9F60(1, 15, word), the opposite first
            // argument to the bit-16 case.
            ctx.R1 = Halfword(ctx.R0 + 6u);
            ctx.R0 = 32u;
            uint mns = ctx.R0 & ctx.R1;
            ctx.Z = mns == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104754u, true);
                goto L60;
            }

            Cycles += CPUTiming.FetchCycles(34104704u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            ctx.R1 = 35276784u;
            Cycles += CPUTiming.ReadWordCycles(34105000u);
            // For bit 32 the same slot lookup is repeated. R7 holds the 15 that becomes R1 of the
            // follow-up call.
            ctx.R4 = 35277320u;
            ctx.R1 = Word(ctx.R1 + 48u);
            ctx.R0 = 15u;
            uint mnt = ctx.R1 << 4;
            ctx.C = (ctx.R1 & 268435456u) != 0u;
            ctx.R1 = mnt;
            ctx.R1 = Word(ctx.R4 + ctx.R1);
            uint mnu = 15u;
            ctx.N = (int)mnu < 0;
            ctx.Z = mnu == 0u;
            ctx.R7 = mnu;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34104735u;
            Recomp.PushActiveCall(34104734u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104734u))
            {
                return;
            }

            L59:
            Cycles += CPUTiming.FetchCycles(34104704u, 1, true) + CPUTiming.FetchCycles(34104736u, 1, true);
            // Here the follow-up needs a result of exactly 0, the opposite condition to the bit-16
            // branch.
            uint mnv = ctx.R0;
            ctx.Z = mnv == 0u;
            uint mnw, mnx, mny;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104754u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104736u, 8, true);
                Cycles += CPUTiming.ReadWordCycles(34104988u);
                ctx.R2 = 35276784u;
                ctx.R0 = 1u;
                ctx.R2 = Word(ctx.R2 + 48u);
                mnw = ctx.R7;
                mnx = 0u;
                mny = mnw + mnx;
                ctx.V = (int)((mnw ^ mny) & (mnx ^ mny)) < 0;
                ctx.R1 = mny;
                uint mnz = ctx.R2 << 4;
                ctx.N = (int)mnz < 0;
                ctx.Z = mnz == 0u;
                ctx.C = (ctx.R2 & 268435456u) != 0u;
                ctx.R2 = mnz;
                ctx.R2 = Word(ctx.R4 + ctx.R2);
                Cycles += CPUTiming.JumpCycles(34381664u, true);
                ctx.R14 = 34104755u;
                Recomp.PushActiveCall(34104754u);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104754u))
                {
                    return;
                }
            }

            L60:
            Cycles += CPUTiming.FetchCycles(34104736u, 7, true) + CPUTiming.FetchCycles(34104768u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            ctx.R0 = 35276784u;
            // FUN_0206BF14 is called with the 48-byte entry for state+108, then 1, then 282 (48 +
            // 234). Its R0 result becomes the base R5 for the slot loop.
            ctx.R3 = Word(ctx.R5);
            ctx.R0 = Word(ctx.R0 + 108u);
            ctx.R2 = 48u;
            ctx.R1 = ctx.R0;
            uint moa = ctx.R2 * ctx.R1;
            ctx.R1 = moa;
            // With state+108 = 2, for example, R0 is the pointer plus 96.
            ctx.R0 = ctx.R3 + ctx.R1;
            ctx.R1 = 1u;
            uint mob = ctx.R2;
            uint moc = 234u;
            // R2 is built as 48 + 234 = 282 from the 48 already in R2.
            uint mod = mob + moc;
            ctx.N = (int)mod < 0;
            ctx.Z = mod == 0u;
            ctx.C = mod < mob;
            ctx.V = (int)((mob ^ mod) & (moc ^ mod)) < 0;
            ctx.R2 = mod;
            Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 34104777u;
            Recomp.PushActiveCall(34104776u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104776u))
            {
                return;
            }

            L61:
            Cycles += CPUTiming.FetchCycles(34104768u, 2, true);
            // The returned value is kept in R5, which survives the calls in the slot loop, and R4
            // restarts at 0 as the slot number.
            ctx.R5 = ctx.R0;
            ctx.R4 = 0u;
            L62:
            Cycles += CPUTiming.FetchCycles(34104768u, 7, true);
            // The loop covers five 16-byte slots at 35277320. A slot whose first word is all ones
            // (~0) is skipped. For every other slot, the 48-byte element 2×slot past R5 has +80
            // cleared and +84 set from FUN_020C9EE4(15, word). For example, slot 2 is at R5 + 192.
            Recomp.NoteBlock(ctx, 34104780u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34104780u);
            }

            Cycles += CPUTiming.ReadWordCycles(34105000u);
            ctx.R0 = 35277320u;
            // R1 keeps 16 × slot. It is not changed before the call below, so the argument there
            // is the same slot word compared with ~0 here.
            ctx.R1 = ctx.R4 << 4;
            ctx.R2 = Word(ctx.R0 + ctx.R1);
            ctx.R0 = 0u;
            // ~0 is 0xFFFFFFFF. The compare is an exact match, so any other value, including 0, is
            // processed.
            ctx.R0 = ~ctx.R0;
            uint moe = ctx.R2 - ctx.R0;
            ctx.Z = moe == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34104822u, true);
                goto L64;
            }

            Cycles += CPUTiming.FetchCycles(34104768u, 3, true) + CPUTiming.FetchCycles(34104800u, 8, true);
            // The element offset is 2 × slot × 48, so slots use the even-numbered elements past
            // R5. The store after the loop uses the odd element 2×cursor + 1.
            ctx.R2 = ctx.R4 << 1;
            ctx.R0 = 48u;
            uint mof = ctx.R2 * ctx.R0;
            ctx.R0 = mof;
            uint mog = ctx.R5;
            uint moh = ctx.R0;
            uint moi = mog + moh;
            ctx.C = moi < mog;
            ctx.V = (int)((mog ^ moi) & (moh ^ moi)) < 0;
            ctx.R7 = moi;
            ctx.R0 = 0u;
            // +80 is cleared before the call, and +84 is written after it from the low 16 bits of
            // the result.
            Write32(ctx.R7 + 80u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34105000u);
            ctx.R2 = 35277320u;
            uint moj = 15u;
            ctx.N = (int)moj < 0;
            ctx.Z = moj == 0u;
            ctx.R0 = moj;
            ctx.R1 = Word(ctx.R2 + ctx.R1);
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34104817u;
            Recomp.PushActiveCall(34104816u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104816u))
            {
                return;
            }

            L63:
            Cycles += CPUTiming.FetchCycles(34104800u, 3, true);
            // Only the low 16 bits of the result are stored.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            // For example, a result of 0x12345 is stored as 0x2345.
            Write32(ctx.R7 + 84u, ctx.R0);
            L64:
            Cycles += CPUTiming.FetchCycles(34104800u, 3, true);
            // Slots 0 to 4 are visited. A skipped slot leaves its element untouched: neither +80
            // nor +84 is written.
            ctx.R4 = ctx.R4 + 1u;
            uint mok = ctx.R4;
            uint mol = 5u;
            uint mom = mok - mol;
            ctx.N = (int)mom < 0;
            ctx.V = (int)((mok ^ mol) & (mok ^ mom)) < 0;
            // The loop ends when R4 reaches 5 (signed compare).
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34104780u, true);
                goto L62;
            }

            Cycles += CPUTiming.FetchCycles(34104800u, 2, true) + CPUTiming.FetchCycles(34104832u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34104988u);
            ctx.R1 = 35276784u;
            // After the loop, element 2×cursor + 1 past R5 gets 1 at +32. For example, cursor 2
            // gives R5 + 240 + 32.
            ctx.R0 = 1u;
            ctx.R1 = Word(ctx.R1 + 48u);
            ctx.R1 = ctx.R1 << 1;
            ctx.R2 = ctx.R1 + 1u;
            ctx.R1 = 48u;
            uint mon = ctx.R2 * ctx.R1;
            ctx.R1 = mon;
            ctx.R1 = ctx.R5 + ctx.R1;
            Cycles += CPUTiming.JumpCycles(34104920u, true);
            // R0 = 1 and the odd element's address go to L70, whose single store is shared with
            // the path through L69.
            goto L70;
            L65:
            Cycles += CPUTiming.FetchCycles(34104832u, 9, true) + CPUTiming.FetchCycles(34104864u, 1, true);
            // This handler sets +8 to 1 and shares L67 to L70 with the next one. It ends by
            // storing cursor + 1 at entry +32.
            ctx.R0 = 1u;
            Write32(ctx.R4 + 8u, ctx.R0);
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            // sp+44 keeps the step for the second call, which is made at L67.
            Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 44u);
            uint moo = ctx.R7;
            uint mop = 0u;
            uint moq = moo + mop;
            ctx.N = (int)moq < 0;
            ctx.Z = moq == 0u;
            ctx.C = moq < moo;
            ctx.V = (int)((moo ^ moq) & (mop ^ moq)) < 0;
            ctx.R0 = moq;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104867u;
            Recomp.PushActiveCall(34104866u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104866u))
            {
                return;
            }

            L66:
            Cycles += CPUTiming.FetchCycles(34104864u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            // R1 gets the step and R0 the cursor again, so L67 starts with both arguments in
            // place. L71 reaches L67 the same way, using sp+40.
            ctx.R1 = Word(ctx.R13 + 44u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mor = ctx.R7;
            uint mos = 0u;
            uint mot = mor + mos;
            ctx.N = (int)mot < 0;
            ctx.Z = mot == 0u;
            ctx.C = mot < mor;
            ctx.V = (int)((mor ^ mot) & (mos ^ mot)) < 0;
            ctx.R0 = mot;
            L67:
            Cycles += CPUTiming.FetchCycles(34104864u, 2, true);
            // L67 is entered by falling through from L66 and by the jump from L72, so it has its
            // own block and events check before the call.
            Recomp.NoteBlock(ctx, 34104880u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34104880u);
            }

            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104885u;
            Recomp.PushActiveCall(34104884u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104884u))
            {
                return;
            }

            L68:
            Cycles += CPUTiming.FetchCycles(34104864u, 6, true) + CPUTiming.FetchCycles(34104896u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(34104976u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            // R7 still holds the cursor from before both calls, so cursor + 1 is what reaches
            // entry +32 at L70.
            ctx.R0 = ctx.R7 + 1u;
            L69:
            Cycles += CPUTiming.FetchCycles(34104896u, 6, true);
            Recomp.NoteBlock(ctx, 34104908u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34104908u);
            }

            Cycles += CPUTiming.ReadWordCycles(34104968u);
            ctx.R1 = 35250688u;
            // The entry for state+108 is located at the time of the store, after the handler's
            // calls have returned. For index 1 it is the pointer plus 48.
            ctx.R2 = Word(ctx.R6 + 108u);
            ctx.R3 = Word(ctx.R1);
            ctx.R1 = 48u;
            uint mou = ctx.R2 * ctx.R1;
            ctx.R1 = mou;
            ctx.R1 = ctx.R3 + ctx.R1;
            L70:
            Cycles += CPUTiming.FetchCycles(34104896u, 2, true);
            // Three paths end here: cursor + 1 from L68, the cursor itself from L78, and 1 into
            // the odd element after the slot loop.
            Write32(ctx.R1 + 32u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L71:
            Cycles += CPUTiming.FetchCycles(34104896u, 2, true) + CPUTiming.FetchCycles(34104928u, 9, true);
            // This handler is the same as the one above except that +8 is 0. It jumps into L67 for
            // the second call and the rest of the fill.
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 40u);
            uint mov = ctx.R7;
            uint mow = 0u;
            uint mox = mov + mow;
            ctx.N = (int)mox < 0;
            ctx.Z = mox == 0u;
            ctx.C = mox < mov;
            ctx.V = (int)((mov ^ mox) & (mow ^ mox)) < 0;
            ctx.R0 = mox;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34104947u;
            Recomp.PushActiveCall(34104946u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34104946u))
            {
                return;
            }

            L72:
            Cycles += CPUTiming.FetchCycles(34104928u, 7, true) + CPUTiming.FetchCycles(34104960u, 1, true);
            Cycles += CPUTiming.ReadWordCycles(34104972u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 40u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint moy = ctx.R7;
            uint moz = 0u;
            uint mpa = moy + moz;
            ctx.N = (int)mpa < 0;
            ctx.Z = mpa == 0u;
            ctx.C = mpa < moy;
            ctx.V = (int)((moy ^ mpa) & (moz ^ mpa)) < 0;
            ctx.R0 = mpa;
            // The jump into L67 lands after L66's table lookup, which this handler has already
            // done at L72 using its own sp+40 copy of the step.
            Cycles += CPUTiming.JumpCycles(34104880u, true);
            goto L67;
            L73:
            Cycles += CPUTiming.FetchCycles(34104960u, 3, true);
            // The byte at state+0 gates the extra store. Only when it is 0 is entry +32 set to the
            // word at state+32 plus 1. Either way, control falls into the record fill at L75.
            ctx.R1 = Read8(ctx.R6);
            Cycles += CPUTiming.ReadWordCycles(34104968u);
            ctx.R0 = 35250688u;
            // Control falls through into L74. The jump charge is made even though no goto follows.
            Cycles += CPUTiming.JumpCycles(34105004u, true);
            L74:
            Cycles += CPUTiming.FetchCycles(34104992u, 2, true);
            uint mpb = ctx.R1;
            ctx.Z = mpb == 0u;
            uint mpc;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105024u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34104992u, 8, true);
                ctx.R3 = Word(ctx.R6 + 108u);
                ctx.R1 = Word(ctx.R6 + 32u);
                ctx.R2 = 48u;
                ctx.R0 = Word(ctx.R0);
                mpc = ctx.R3 * ctx.R2;
                ctx.R2 = mpc;
                // For example, state+32 = 4 and state+108 = 1 store 5 at the pointer plus 48 plus
                // 32.
                ctx.R1 = ctx.R1 + 1u;
                ctx.R0 = ctx.R0 + ctx.R2;
                Write32(ctx.R0 + 32u, ctx.R1);
            }

            L75:
            Cycles += CPUTiming.FetchCycles(34105024u, 14, true);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            // R5 is recomputed as 34×n from state+120. It already held that value whether L75 was
            // entered from the dispatch or from L74.
            ctx.R1 = Word(ctx.R6 + 120u);
            ctx.R0 = 34u;
            ctx.R5 = ctx.R1;
            uint mpd = ctx.R0 * ctx.R5;
            ctx.R5 = mpd;
            // R7 must be the table base on entry so that the step byte can be read; from here on
            // R7 holds the step.
            ctx.R7 = Read8(ctx.R7 + ctx.R5);
            ctx.R0 = Word(ctx.R6 + 48u);
            uint mpe = ctx.R7;
            uint mpf = 0u;
            uint mpg = mpe + mpf;
            ctx.N = (int)mpg < 0;
            ctx.Z = mpg == 0u;
            ctx.C = mpg < mpe;
            ctx.V = (int)((mpe ^ mpg) & (mpf ^ mpg)) < 0;
            ctx.R1 = mpg;
            // sp+4 keeps the cursor for the second call at L76.
            Write32(ctx.R13 + 4u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105053u;
            Recomp.PushActiveCall(34105052u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105052u))
            {
                return;
            }

            L76:
            Cycles += CPUTiming.FetchCycles(34105024u, 2, true) + CPUTiming.FetchCycles(34105056u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105736u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            uint mph = ctx.R7;
            uint mpi = 0u;
            uint mpj = mph + mpi;
            ctx.N = (int)mpj < 0;
            ctx.Z = mpj == 0u;
            ctx.C = mpj < mph;
            ctx.V = (int)((mph ^ mpj) & (mpi ^ mpj)) < 0;
            ctx.R1 = mpj;
            Write32(ctx.R4 + 12u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 4u);
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105071u;
            Recomp.PushActiveCall(34105070u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105070u))
            {
                return;
            }

            L77:
            Cycles += CPUTiming.FetchCycles(34105056u, 9, true) + CPUTiming.FetchCycles(34105088u, 1, true);
            Cycles += CPUTiming.ReadWordCycles(34105740u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            // The fill ends through L30, which clears +4 and joins L100.
            Cycles += CPUTiming.JumpCycles(34103976u, true);
            goto L30;
            L78:
            Cycles += CPUTiming.FetchCycles(34105088u, 2, true);
            // This handler fills no record. It stores the cursor itself, without the +1, at entry
            // +32 through L69.
            ctx.R0 = Word(ctx.R6 + 48u);
            Cycles += CPUTiming.JumpCycles(34104908u, true);
            goto L69;
            L79:
            Cycles += CPUTiming.FetchCycles(34105088u, 11, true);
            // The fill is the L26 pattern with sp+36 holding the step. Only the conditional store
            // after L81 is extra.
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            Write32(ctx.R13 + 36u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 36u);
            uint mpk = ctx.R7;
            uint mpl = 0u;
            uint mpm = mpk + mpl;
            ctx.N = (int)mpm < 0;
            ctx.Z = mpm == 0u;
            ctx.C = mpm < mpk;
            ctx.V = (int)((mpk ^ mpm) & (mpl ^ mpm)) < 0;
            ctx.R0 = mpm;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105117u;
            Recomp.PushActiveCall(34105116u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105116u))
            {
                return;
            }

            L80:
            Cycles += CPUTiming.FetchCycles(34105088u, 2, true) + CPUTiming.FetchCycles(34105120u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105736u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 36u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mpn = ctx.R7;
            uint mpo = 0u;
            uint mpp = mpn + mpo;
            ctx.N = (int)mpp < 0;
            ctx.Z = mpp == 0u;
            ctx.C = mpp < mpn;
            ctx.V = (int)((mpn ^ mpp) & (mpo ^ mpp)) < 0;
            ctx.R0 = mpp;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105135u;
            Recomp.PushActiveCall(34105134u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105134u))
            {
                return;
            }

            L81:
            Cycles += CPUTiming.FetchCycles(34105120u, 9, true) + CPUTiming.FetchCycles(34105152u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34105740u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            // For example, cursor 2 gives -1 with N != V, and 2 is stored at entry +32. Cursor 3
            // gives 0 and skips to L100.
            uint mpq = ctx.R7;
            uint mpr = 3u;
            uint mps = mpq - mpr;
            ctx.N = (int)mps < 0;
            ctx.V = (int)((mpq ^ mpr) & (mpq ^ mps)) < 0;
            // After the fill, a cursor below 3 (signed) is also stored at entry +32. A cursor of 3
            // or more leaves entry +32 alone.
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34105162u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105152u, 1, true);
                Cycles += CPUTiming.JumpCycles(34105538u, true);
                goto L100;
            }

            L82:
            Cycles += CPUTiming.FetchCycles(34105152u, 8, true);
            Cycles += CPUTiming.ReadWordCycles(34105744u);
            ctx.R0 = 35250688u;
            // R7 still holds the pre-call cursor. The entry is the pointer at 35250688 plus 48 ×
            // state+108.
            ctx.R1 = Word(ctx.R6 + 108u);
            ctx.R2 = Word(ctx.R0);
            ctx.R0 = 48u;
            uint mpt = ctx.R1 * ctx.R0;
            ctx.R0 = mpt;
            ctx.R0 = ctx.R2 + ctx.R0;
            Write32(ctx.R0 + 32u, ctx.R7);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L83:
            Cycles += CPUTiming.FetchCycles(34105152u, 3, true) + CPUTiming.FetchCycles(34105184u, 14, true);
            Cycles += CPUTiming.ReadWordCycles(34105748u);
            // Bytes 0 and 1 of the table at 34535848 become the limits at sp+116 and sp+117 for
            // the counters at 35256256, so the limit lookup covers cursor 0 and 1.
            ctx.R1 = 34535848u;
            ctx.R0 = ctx.R13 + 116u;
            ctx.R2 = Read8(ctx.R1);
            Write8(ctx.R0, (byte)ctx.R2);
            ctx.R1 = Read8(ctx.R1 + 1u);
            Write8(ctx.R0 + 1u, (byte)ctx.R1);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            // sp+32 holds the step for this handler's two calls.
            Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 32u);
            uint mpu = ctx.R7;
            uint mpv = 0u;
            uint mpw = mpu + mpv;
            ctx.N = (int)mpw < 0;
            ctx.Z = mpw == 0u;
            ctx.C = mpw < mpu;
            ctx.V = (int)((mpu ^ mpw) & (mpv ^ mpw)) < 0;
            ctx.R0 = mpw;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105213u;
            Recomp.PushActiveCall(34105212u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105212u))
            {
                return;
            }

            L84:
            Cycles += CPUTiming.FetchCycles(34105184u, 2, true) + CPUTiming.FetchCycles(34105216u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105736u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 32u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint mpx = ctx.R7;
            uint mpy = 0u;
            uint mpz = mpx + mpy;
            ctx.N = (int)mpz < 0;
            ctx.Z = mpz == 0u;
            ctx.C = mpz < mpx;
            ctx.V = (int)((mpx ^ mpz) & (mpy ^ mpz)) < 0;
            ctx.R0 = mpz;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105231u;
            Recomp.PushActiveCall(34105230u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105230u))
            {
                return;
            }

            L85:
            Cycles += CPUTiming.FetchCycles(34105216u, 9, true) + CPUTiming.FetchCycles(34105248u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(34105740u);
            ctx.R2 = 34628950u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R2 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 60u);
            uint nab = ctx.R0;
            ctx.Z = nab == 0u;
            uint nac, nad;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105270u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105248u, 4, true);
                Cycles += CPUTiming.ReadWordCycles(34105752u);
                ctx.R1 = 35256256u;
                // For cursor 1, the counter decremented is the byte at 35256257.
                ctx.R0 = Read8(ctx.R1 + ctx.R7);
                nac = ctx.R0;
                nad = 1u;
                ctx.C = nac >= nad;
                if (!ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34105270u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34105248u, 2, true);
                    ctx.R0 = ctx.R0 - 1u;
                    Write8(ctx.R1 + ctx.R7, (byte)ctx.R0);
                }
            }

            L86:
            Cycles += CPUTiming.FetchCycles(34105248u, 4, true);
            ctx.R0 = Word(ctx.R13 + 56u);
            Cycles += CPUTiming.ReadWordCycles(34105756u);
            ctx.R1 = 35276784u;
            uint nae = ctx.R0;
            uint naf = 0u;
            uint nag = nae - naf;
            ctx.N = (int)nag < 0;
            ctx.Z = nag == 0u;
            ctx.C = nae >= naf;
            ctx.V = (int)((nae ^ naf) & (nae ^ nag)) < 0;
            uint nah, nai, naj, nak, nal, nam;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105296u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105248u, 1, true) + CPUTiming.FetchCycles(34105280u, 6, true);
                ctx.R3 = Word(ctx.R1 + 48u);
                Cycles += CPUTiming.ReadWordCycles(34105752u);
                ctx.R2 = 35256256u;
                // The limit for cursor c is at sp+116 + c, so cursor 0 uses the copy of table byte
                // 0 and cursor 1 the copy of byte 1.
                ctx.R0 = ctx.R13 + 116u;
                ctx.R1 = Read8(ctx.R2 + ctx.R3);
                ctx.R0 = Read8(ctx.R0 + ctx.R3);
                nah = ctx.R1;
                nai = ctx.R0;
                naj = nah - nai;
                ctx.N = (int)naj < 0;
                ctx.Z = naj == 0u;
                ctx.C = nah >= nai;
                ctx.V = (int)((nah ^ nai) & (nah ^ naj)) < 0;
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(34105296u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34105280u, 2, true);
                    nak = ctx.R1;
                    nal = 1u;
                    nam = nak + nal;
                    ctx.N = (int)nam < 0;
                    ctx.Z = nam == 0u;
                    ctx.C = nam < nak;
                    ctx.V = (int)((nak ^ nam) & (nal ^ nam)) < 0;
                    ctx.R0 = nam;
                    Write8(ctx.R2 + ctx.R3, (byte)ctx.R0);
                }
            }

            L87:
            Cycles += CPUTiming.FetchCycles(34105280u, 2, true);
            // FUN_02078FA0 is called after both counter rules, whether or not either of them
            // changed a counter.
            Cycles += CPUTiming.JumpCycles(34049952u, true);
            ctx.R14 = 34105301u;
            Recomp.PushActiveCall(34105300u);
            Funcs.FUN_02078FA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105300u))
            {
                return;
            }

            L88:
            Cycles += CPUTiming.FetchCycles(34105280u, 6, true) + CPUTiming.FetchCycles(34105312u, 3, true);
            // The two counters are widened to halfwords at 35305258 and 35305274 before
            // FUN_020CC7F4 is called.
            Cycles += CPUTiming.ReadWordCycles(34105752u);
            ctx.R1 = 35256256u;
            Cycles += CPUTiming.ReadWordCycles(34105760u);
            ctx.R0 = 35305258u;
            ctx.R2 = Read8(ctx.R1);
            // Write16 stores each byte counter zero-extended to a halfword, so a counter of 7
            // becomes 0x0007.
            Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R1 = Read8(ctx.R1 + 1u);
            Cycles += CPUTiming.ReadWordCycles(34105764u);
            ctx.R0 = 35305274u;
            Write16(ctx.R0, (ushort)ctx.R1);
            Cycles += CPUTiming.JumpCycles(34392052u, true);
            ctx.R14 = 34105319u;
            Recomp.PushActiveCall(34105318u);
            Funcs.FUN_020CC7F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105318u))
            {
                return;
            }

            L89:
            Cycles += CPUTiming.FetchCycles(34105312u, 1, true);
            Cycles += CPUTiming.JumpCycles(34105538u, true);
            goto L100;
            L90:
            Cycles += CPUTiming.FetchCycles(34105312u, 11, true);
            // The fill is the L26 pattern with sp+28 holding the step. The work after it passes
            // the cursor, not a slot word, to FUN_020C9EE4.
            ctx.R0 = 0u;
            Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Read8(ctx.R7 + ctx.R5);
            ctx.R7 = Word(ctx.R6 + 48u);
            Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 28u);
            uint nan = ctx.R7;
            uint nao = 0u;
            uint nap = nan + nao;
            ctx.N = (int)nap < 0;
            ctx.Z = nap == 0u;
            ctx.C = nap < nan;
            ctx.V = (int)((nan ^ nap) & (nao ^ nap)) < 0;
            ctx.R0 = nap;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105343u;
            Recomp.PushActiveCall(34105342u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105342u))
            {
                return;
            }

            L91:
            Cycles += CPUTiming.FetchCycles(34105312u, 1, true) + CPUTiming.FetchCycles(34105344u, 8, true);
            Cycles += CPUTiming.ReadWordCycles(34105736u);
            ctx.R0 = 34628940u;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = Word(ctx.R13 + 28u);
            Write32(ctx.R4 + 12u, ctx.R0);
            uint naq = ctx.R7;
            uint nar = 0u;
            uint nas = naq + nar;
            ctx.N = (int)nas < 0;
            ctx.Z = nas == 0u;
            ctx.C = nas < naq;
            ctx.V = (int)((naq ^ nas) & (nar ^ nas)) < 0;
            ctx.R0 = nas;
            Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34105361u;
            Recomp.PushActiveCall(34105360u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105360u))
            {
                return;
            }

            L92:
            Cycles += CPUTiming.FetchCycles(34105344u, 8, true) + CPUTiming.FetchCycles(34105376u, 6, true);
            ctx.R1 = ctx.R0 << 1;
            Cycles += CPUTiming.ReadWordCycles(34105740u);
            ctx.R0 = 34628950u;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 3u;
            Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 60u);
            uint nat = ctx.R0;
            uint nau = 0u;
            uint nav = nat - nau;
            ctx.Z = nav == 0u;
            ctx.C = nat >= nau;
            ctx.V = (int)((nat ^ nau) & (nat ^ nav)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105412u, true);
                goto L94;
            }

            Cycles += CPUTiming.FetchCycles(34105376u, 5, true);
            // With bit 32, FUN_020C9EE4 is called with 6 and the cursor. A result of 1 leads to
            // FUN_020C9F60(0, 6, cursor). R4 holds 6 across the call, since it is preserved.
            ctx.R0 = 6u;
            uint naw = ctx.R7;
            uint nax = 0u;
            uint nay = naw + nax;
            ctx.C = nay < naw;
            ctx.V = (int)((naw ^ nay) & (nax ^ nay)) < 0;
            ctx.R1 = nay;
            uint naz = 6u;
            ctx.N = (int)naz < 0;
            ctx.Z = naz == 0u;
            ctx.R4 = naz;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34105399u;
            Recomp.PushActiveCall(34105398u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105398u))
            {
                return;
            }

            L93:
            Cycles += CPUTiming.FetchCycles(34105376u, 2, true);
            // Only a result of exactly 1 leads to the follow-up call; any other value goes
            // straight to L94.
            uint nba = ctx.R0;
            uint nbb = 1u;
            uint nbc = nba - nbb;
            ctx.Z = nbc == 0u;
            ctx.C = nba >= nbb;
            ctx.V = (int)((nba ^ nbb) & (nba ^ nbc)) < 0;
            uint nbd, nbe, nbf;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105412u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105376u, 3, true) + CPUTiming.FetchCycles(34105408u, 2, true);
                // The cursor is read from state+48 through R6 as the third argument, and R1 gets 6
                // from R4.
                ctx.R2 = Word(ctx.R6 + 48u);
                ctx.R0 = 0u;
                nbd = ctx.R4;
                nbe = 0u;
                nbf = nbd + nbe;
                ctx.N = (int)nbf < 0;
                ctx.Z = nbf == 0u;
                ctx.C = nbf < nbd;
                ctx.V = (int)((nbd ^ nbf) & (nbe ^ nbf)) < 0;
                ctx.R1 = nbf;
                Cycles += CPUTiming.JumpCycles(34381664u, true);
                ctx.R14 = 34105413u;
                Recomp.PushActiveCall(34105412u);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105412u))
                {
                    return;
                }
            }

            L94:
            Cycles += CPUTiming.FetchCycles(34105408u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(34105756u);
            // R4 and R5 become the state block and the entry array pointer for the rest of this
            // handler. With bit 16, a result of 0 from FUN_020C9EE4(6, cursor) leads to
            // FUN_020C9F60(1, 6, cursor).
            ctx.R4 = 35276784u;
            ctx.R0 = 16u;
            ctx.R1 = Halfword(ctx.R4 + 6u);
            Cycles += CPUTiming.ReadWordCycles(34105744u);
            ctx.R5 = 35250688u;
            uint nbg = ctx.R0 & ctx.R1;
            ctx.Z = nbg == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105448u, true);
                goto L96;
            }

            Cycles += CPUTiming.FetchCycles(34105408u, 5, true);
            // The cursor from state+48 is the second argument. R7 keeps 6 for the follow-up call
            // because R4 now holds the state base.
            ctx.R1 = Word(ctx.R4 + 48u);
            ctx.R0 = 6u;
            uint nbh = 6u;
            ctx.N = (int)nbh < 0;
            ctx.Z = nbh == 0u;
            ctx.R7 = nbh;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34105435u;
            Recomp.PushActiveCall(34105434u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105434u))
            {
                return;
            }

            L95:
            Cycles += CPUTiming.FetchCycles(34105408u, 2, true);
            uint nbi = ctx.R0;
            ctx.Z = nbi == 0u;
            uint nbj, nbk, nbl;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105448u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105408u, 1, true) + CPUTiming.FetchCycles(34105440u, 4, true);
                // Here a result of 0 triggers the follow-up, with first argument 1.
                ctx.R2 = Word(ctx.R4 + 48u);
                ctx.R0 = 1u;
                nbj = ctx.R7;
                nbk = 0u;
                nbl = nbj + nbk;
                ctx.N = (int)nbl < 0;
                ctx.Z = nbl == 0u;
                ctx.C = nbl < nbj;
                ctx.V = (int)((nbj ^ nbl) & (nbk ^ nbl)) < 0;
                ctx.R1 = nbl;
                Cycles += CPUTiming.JumpCycles(34381664u, true);
                ctx.R14 = 34105449u;
                Recomp.PushActiveCall(34105448u);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105448u))
                {
                    return;
                }
            }

            L96:
            Cycles += CPUTiming.FetchCycles(34105440u, 12, true) + CPUTiming.FetchCycles(34105472u, 1, true);
            // Entry +32 gets cursor + 1. Then FUN_020C9EE4 is called with 6 and each of 0, 1 and
            // 2, and the low 16 bits of each result go to entry +36, +40 and +44. The entry
            // address is recomputed after each call because R0 to R3 do not survive it, while R4,
            // R5 and R7 do.
            ctx.R0 = Word(ctx.R4 + 48u);
            ctx.R2 = Word(ctx.R5);
            ctx.R3 = ctx.R0 + 1u;
            ctx.R0 = Word(ctx.R4 + 108u);
            ctx.R7 = 48u;
            ctx.R1 = ctx.R0;
            uint nbm = ctx.R7 * ctx.R1;
            ctx.R1 = nbm;
            uint nbn = ctx.R2;
            uint nbo = ctx.R1;
            // With state+108 = 1 and cursor 4, for example, entry +32 at the pointer plus 48
            // receives 5.
            uint nbp = nbn + nbo;
            ctx.C = nbp < nbn;
            ctx.V = (int)((nbn ^ nbp) & (nbo ^ nbp)) < 0;
            ctx.R0 = nbp;
            Write32(ctx.R0 + 32u, ctx.R3);
            ctx.R0 = 6u;
            uint nbq = 0u;
            ctx.N = (int)nbq < 0;
            ctx.Z = nbq == 0u;
            ctx.R1 = nbq;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34105475u;
            Recomp.PushActiveCall(34105474u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105474u))
            {
                return;
            }

            L97:
            Cycles += CPUTiming.FetchCycles(34105472u, 12, true);
            // The low 16 bits of the first result go to R3 before the entry address is rebuilt in
            // R0.
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = ctx.R0 >> 16;
            ctx.R0 = Word(ctx.R4 + 108u);
            ctx.R2 = Word(ctx.R5);
            ctx.R1 = ctx.R0;
            uint nbr = ctx.R7 * ctx.R1;
            ctx.R1 = nbr;
            uint nbs = ctx.R2;
            uint nbt = ctx.R1;
            uint nbu = nbs + nbt;
            ctx.C = nbu < nbs;
            ctx.V = (int)((nbs ^ nbu) & (nbt ^ nbu)) < 0;
            ctx.R0 = nbu;
            // +36 receives the result for argument 0, and +40 and +44 follow for arguments 1 and
            // 2.
            Write32(ctx.R0 + 36u, ctx.R3);
            ctx.R0 = 6u;
            uint nbv = 1u;
            ctx.N = (int)nbv < 0;
            ctx.Z = nbv == 0u;
            ctx.R1 = nbv;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34105499u;
            Recomp.PushActiveCall(34105498u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105498u))
            {
                return;
            }

            L98:
            Cycles += CPUTiming.FetchCycles(34105472u, 3, true) + CPUTiming.FetchCycles(34105504u, 9, true);
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = ctx.R0 >> 16;
            ctx.R0 = Word(ctx.R4 + 108u);
            ctx.R2 = Word(ctx.R5);
            ctx.R1 = ctx.R0;
            uint nbw = ctx.R7 * ctx.R1;
            ctx.R1 = nbw;
            uint nbx = ctx.R2;
            uint nby = ctx.R1;
            uint nbz = nbx + nby;
            ctx.C = nbz < nbx;
            ctx.V = (int)((nbx ^ nbz) & (nby ^ nbz)) < 0;
            ctx.R0 = nbz;
            Write32(ctx.R0 + 40u, ctx.R3);
            ctx.R0 = 6u;
            uint nca = 2u;
            ctx.N = (int)nca < 0;
            ctx.Z = nca == 0u;
            ctx.R1 = nca;
            Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34105523u;
            Recomp.PushActiveCall(34105522u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105522u))
            {
                return;
            }

            L99:
            Cycles += CPUTiming.FetchCycles(34105504u, 7, true) + CPUTiming.FetchCycles(34105536u, 1, true);
            ctx.R1 = Word(ctx.R4 + 108u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R2 = ctx.R1;
            ctx.R3 = Word(ctx.R5);
            uint ncb = ctx.R7 * ctx.R2;
            ctx.R2 = ncb;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R3 + ctx.R2;
            // After the third store, control falls into L100, the same place every completed
            // handler reaches.
            Write32(ctx.R1 + 44u, ctx.R0);
            L100:
            Cycles += CPUTiming.FetchCycles(34105536u, 3, true);
            // The word at state+72 picks the final stage. A negative value leads to the return
            // codes at L108. A non-negative value indexes 6-byte records of three signed halfwords
            // at 34628032.
            ctx.R1 = Word(ctx.R6 + 72u);
            uint ncc = ctx.R1;
            uint ncd = 0u;
            uint nce = ncc - ncd;
            ctx.N = (int)nce < 0;
            ctx.V = (int)((ncc ^ ncd) & (ncc ^ nce)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34105674u, true);
                goto L108;
            }

            Cycles += CPUTiming.FetchCycles(34105536u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105768u);
            ctx.R0 = 34771354u;
            // Bit 0 of 34771354 is checked only once state+72 is known to be non-negative. The
            // bit-1 test at L104 follows whichever way this goes.
            ctx.R2 = Halfword(ctx.R0);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            uint ncf = ctx.R0 >> 16;
            ctx.Z = ncf == 0u;
            ctx.R0 = ncf;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105614u, true);
                goto L104;
            }

            Cycles += CPUTiming.FetchCycles(34105536u, 5, true) + CPUTiming.FetchCycles(34105568u, 3, true);
            ctx.R0 = ctx.R1;
            ctx.R2 = 6u;
            Cycles += CPUTiming.ReadWordCycles(34105772u);
            ctx.R1 = 34628032u;
            // For example, state+72 = 3 gives offset 18, so the three halfwords are at 34628050,
            // 34628052 and 34628054.
            uint ncg = ctx.R2 * ctx.R0;
            ctx.R0 = ncg;
            // A first halfword of -1 (6 - 7) stores nothing and is followed by FUN_020CCE08(0).
            // Otherwise the value goes to state+80 and state+60 is cleared.
            ctx.R3 = SignedHalfword(ctx.R1 + ctx.R0);
            // R1 = 6 - 7 is -1 as a 32-bit value, which matches a sign-extended 0xFFFF.
            ctx.R1 = ctx.R2 - 7u;
            uint nch = ctx.R3;
            uint nci = ctx.R1;
            uint ncj = nch - nci;
            ctx.Z = ncj == 0u;
            ctx.C = nch >= nci;
            ctx.V = (int)((nch ^ nci) & (nch ^ ncj)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105608u, true);
                goto L102;
            }

            Cycles += CPUTiming.FetchCycles(34105568u, 8, true);
            // state+80 gets the first halfword, and state+60 is cleared, only on this path. The -1
            // path leaves both words as they were.
            Write32(ctx.R6 + 80u, ctx.R3);
            ctx.R2 = 0u;
            Cycles += CPUTiming.ReadWordCycles(34105776u);
            // R0 still holds the offset 6 × state+72, so 34628036 + R0 is the third halfword of
            // the same record.
            ctx.R1 = 34628036u;
            Write32(ctx.R6 + 60u, ctx.R2);
            // A third halfword other than -1 is a byte index from 35256432, and that byte receives
            // state+40 × 9 + cursor, truncated to 8 bits. For example, 2 and 3 give 21. In both
            // cases FUN_020CCE08(1) follows.
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R2 - 1u;
            uint nck = ctx.R0;
            uint ncl = ctx.R1;
            uint ncm = nck - ncl;
            ctx.Z = ncm == 0u;
            ctx.C = nck >= ncl;
            ctx.V = (int)((nck ^ ncl) & (nck ^ ncm)) < 0;
            uint ncn, nco, ncp;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105604u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34105568u, 5, true) + CPUTiming.FetchCycles(34105600u, 2, true);
                ctx.R2 = Word(ctx.R6 + 40u);
                ctx.R3 = Word(ctx.R6 + 48u);
                // (R2 << 3) + R2 is R2 × 9.
                ctx.R1 = ctx.R2 << 3;
                ctx.R1 = ctx.R2 + ctx.R1;
                ncn = ctx.R3;
                nco = ctx.R1;
                ncp = ncn + nco;
                ctx.C = ncp < ncn;
                ctx.V = (int)((ncn ^ ncp) & (nco ^ ncp)) < 0;
                ctx.R2 = ncp;
                Cycles += CPUTiming.ReadWordCycles(34105780u);
                ctx.R1 = 35256432u;
                // Write8 keeps only the low byte of the sum; for example, state+40 = 29 and cursor
                // 0 give 261, which is stored as 5.
                Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            }

            L101:
            Cycles += CPUTiming.FetchCycles(34105600u, 2, true);
            uint ncq = 1u;
            ctx.N = (int)ncq < 0;
            ctx.Z = ncq == 0u;
            // R0 = 1 is the argument whenever the first halfword was stored, whether or not the
            // third halfword wrote a byte.
            ctx.R0 = ncq;
            Cycles += CPUTiming.JumpCycles(34105610u, true);
            goto L103;
            L102:
            Cycles += CPUTiming.FetchCycles(34105600u, 1, true);
            uint ncr = 0u;
            ctx.N = (int)ncr < 0;
            ctx.Z = ncr == 0u;
            // R0 = 0 is the argument when the first halfword was -1.
            ctx.R0 = ncr;
            L103:
            Cycles += CPUTiming.FetchCycles(34105600u, 2, true);
            Cycles += CPUTiming.JumpCycles(34393608u, true);
            ctx.R14 = 34105615u;
            Recomp.PushActiveCall(34105614u);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105614u))
            {
                return;
            }

            // Bit 1 is tested after the bit-0 work, so both can act in one call. When state+72 is
            // not negative, every exit from here returns 0.
            L104:
            Cycles += CPUTiming.FetchCycles(34105600u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34105768u);
            ctx.R0 = 34771354u;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint ncs = ctx.R0 >> 16;
            ctx.Z = ncs == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = ncs;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105730u, true);
                goto L113;
            }

            Cycles += CPUTiming.FetchCycles(34105600u, 2, true) + CPUTiming.FetchCycles(34105632u, 7, true);
            // The record offset is recomputed from state+72 because R0 to R3 are not relied on
            // across FUN_020CCE08. R0 becomes -1 through 6 - 7 as before.
            ctx.R1 = Word(ctx.R6 + 72u);
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            uint nct = ctx.R0 * ctx.R2;
            ctx.R2 = nct;
            Cycles += CPUTiming.ReadWordCycles(34105784u);
            // 34628034 is 34628032 + 2, the second halfword of the record.
            ctx.R1 = 34628034u;
            ctx.R0 = ctx.R0 - 7u;
            // A second halfword other than -1 goes to state+80, clears state+60 and calls
            // FUN_020CCAA0(40, 0, 0, 16) with a fifth argument 0. A value of -1 calls
            // FUN_020CCE08(0) instead.
            ctx.R1 = SignedHalfword(ctx.R1 + ctx.R2);
            uint ncu = ctx.R1;
            uint ncv = ctx.R0;
            uint ncw = ncu - ncv;
            ctx.Z = ncw == 0u;
            ctx.C = ncu >= ncv;
            ctx.V = (int)((ncu ^ ncv) & (ncu ^ ncw)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105666u, true);
                goto L106;
            }

            Cycles += CPUTiming.FetchCycles(34105632u, 9, true);
            Write32(ctx.R6 + 80u, ctx.R1);
            ctx.R1 = 0u;
            Write32(ctx.R6 + 60u, ctx.R1);
            // The four register arguments are 40, 0, 0 and 16, in R0 to R3.
            ctx.R0 = 40u;
            ctx.R2 = 0u;
            uint ncx = 16u;
            ctx.N = (int)ncx < 0;
            ctx.Z = ncx == 0u;
            ctx.R3 = ncx;
            // The fifth argument goes on the stack at R13, as the ARM calling convention places
            // arguments after the fourth.
            Write32(ctx.R13, ctx.R1);
            Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 34105665u;
            Recomp.PushActiveCall(34105664u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105664u))
            {
                return;
            }

            L105:
            Cycles += CPUTiming.FetchCycles(34105664u, 1, true);
            Cycles += CPUTiming.JumpCycles(34105730u, true);
            goto L113;
            L106:
            Cycles += CPUTiming.FetchCycles(34105664u, 3, true);
            uint ncy = 0u;
            ctx.N = (int)ncy < 0;
            ctx.Z = ncy == 0u;
            ctx.R0 = ncy;
            Cycles += CPUTiming.JumpCycles(34393608u, true);
            ctx.R14 = 34105673u;
            Recomp.PushActiveCall(34105672u);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105672u))
            {
                return;
            }

            L107:
            Cycles += CPUTiming.FetchCycles(34105664u, 1, true);
            Cycles += CPUTiming.JumpCycles(34105730u, true);
            goto L113;
            L108:
            Cycles += CPUTiming.FetchCycles(34105664u, 8, true);
            Cycles += CPUTiming.ReadWordCycles(34105768u);
            ctx.R0 = 34771354u;
            // For a negative state+72, bit 0 takes precedence: FUN_020CCE08(1) is called and 1 is
            // returned. Otherwise bit 1 calls FUN_020CCAA0(40, 0, 0, 16, 0) and returns 2. With
            // neither bit, 0 is returned.
            ctx.R4 = 1u;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 << 16;
            uint ncz = ctx.R0 >> 16;
            ctx.Z = ncz == 0u;
            ctx.R0 = ncz;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105700u, true);
                goto L110;
            }

            Cycles += CPUTiming.FetchCycles(34105664u, 3, true);
            uint nda = ctx.R4;
            uint ndb = 0u;
            uint ndc = nda + ndb;
            ctx.N = (int)ndc < 0;
            ctx.Z = ndc == 0u;
            ctx.C = ndc < nda;
            ctx.V = (int)((nda ^ ndc) & (ndb ^ ndc)) < 0;
            // The argument 1 comes from R4 through an add of 0, and R4 keeps that 1 for the return
            // value at L109.
            ctx.R0 = ndc;
            Cycles += CPUTiming.JumpCycles(34393608u, true);
            ctx.R14 = 34105697u;
            Recomp.PushActiveCall(34105696u);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105696u))
            {
                return;
            }

            L109:
            Cycles += CPUTiming.FetchCycles(34105696u, 2, true);
            // L109 is entered from this call's return and again from L111, so it opens a block
            // with its own events check.
            Recomp.NoteBlock(ctx, 34105696u);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34105696u);
            }

            // R4 is preserved across the calls, so it still holds 1 or 2 depending on which branch
            // set it, and that becomes R0.
            uint ndd = ctx.R4;
            uint nde = 0u;
            uint ndf = ndd + nde;
            ctx.N = (int)ndf < 0;
            ctx.Z = ndf == 0u;
            ctx.C = ndf < ndd;
            ctx.V = (int)((ndd ^ ndf) & (nde ^ ndf)) < 0;
            ctx.R0 = ndf;
            Cycles += CPUTiming.JumpCycles(34105732u, true);
            goto L114;
            L110:
            Cycles += CPUTiming.FetchCycles(34105696u, 6, true);
            // R4 is set to 2 before the call so that L109 returns 2 for this branch.
            ctx.R4 = 2u;
            // R1 still holds the halfword read at L108, because the bit-0 branch was not taken.
            // The same value is tested here for bit 1 without another read.
            uint ndg = ctx.R1;
            uint ndh = 0u;
            uint ndi = ndg + ndh;
            ctx.V = (int)((ndg ^ ndi) & (ndh ^ ndi)) < 0;
            ctx.R0 = ndi;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 << 16;
            uint ndj = ctx.R0 >> 16;
            ctx.Z = ndj == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = ndj;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34105728u, true);
                goto L112;
            }

            Cycles += CPUTiming.FetchCycles(34105696u, 7, true);
            // The arguments and the stacked fifth word match the bit-1 call at L104: 40, 0, 0 and
            // 16, with 0 at R13.
            ctx.R1 = 0u;
            ctx.R0 = 40u;
            ctx.R2 = 0u;
            uint ndk = 16u;
            ctx.N = (int)ndk < 0;
            ctx.Z = ndk == 0u;
            ctx.R3 = ndk;
            Write32(ctx.R13, ctx.R1);
            Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 34105727u;
            Recomp.PushActiveCall(34105726u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34105726u))
            {
                return;
            }

            L111:
            Cycles += CPUTiming.FetchCycles(34105696u, 1, true);
            Cycles += CPUTiming.JumpCycles(34105696u, true);
            // This jumps back to L109 only to return R4. No work is repeated.
            goto L109;
            L112:
            Cycles += CPUTiming.FetchCycles(34105728u, 1, true);
            // Control falls through into L113. The jump charge is made even though no goto
            // follows.
            Cycles += CPUTiming.JumpCycles(34105730u, true);
            L113:
            Cycles += CPUTiming.FetchCycles(34105728u, 1, true);
            // Every path that reaches this point returns 0.
            uint ndl = 0u;
            ctx.N = (int)ndl < 0;
            ctx.Z = ndl == 0u;
            ctx.R0 = ndl;
            uint idd, ide, idf;
            L114:
            while (true)
            {
                // One extra unit is added to Cycles on each entry to the epilogue, including every
                // repeat through the continue below.
                Cycles += 1u + CPUTiming.FetchCycles(34105728u, 2, true);
                // The epilogue releases the 124 bytes of locals, restores R4 to R7 and takes the
                // saved R14 as the return target in idf.
                ctx.R13 = ctx.R13 + 124u;
                idd = ctx.R13;
                ide = idd;
                // R13 now points at the saved R4 slot, the same address id used by the prologue,
                // so the five words come back in the order they were stored.
                ctx.R4 = Read32(ide);
                ctx.R5 = Read32(ide + 4u);
                ctx.R6 = Read32(ide + 8u);
                ctx.R7 = Read32(ide + 12u);
                idf = Read32(ide + 16u);
                Cycles -= CPUTiming.SequentialSaving(ide, 5, false);
                // After this, R13 is back to its value at entry, 20 bytes above the saved R4 slot.
                ctx.R13 = idd + 20u;
                // The low bit of the popped word selects the state passed to JumpCycles, and on
                // the normal exit it also sets the bit written into CPSR at L116.
                Cycles += CPUTiming.JumpCycles(idf, (idf & 1u) != 0u);
                // A popped target equal to the caller's return address ends normally at L116.
                if ((idf & 4294967294u) == returnAddress)
                {
                    goto L116;
                }

                // A popped target inside this function continues at its label. 34105732 is L114
                // itself and runs the epilogue again.
                lx = idf & 4294967294u;
                switch (lx)
                {
                    case 34103326:
                        goto L0;
                    case 34103368:
                        goto L1;
                    case 34103386:
                        goto L2;
                    case 34103404:
                        goto L3;
                    case 34103422:
                        goto L4;
                    case 34103478:
                        goto L5;
                    case 34103486:
                        goto L6;
                    case 34103524:
                        goto L7;
                    case 34103578:
                        goto L8;
                    case 34103584:
                        goto L9;
                    case 34103650:
                        goto L10;
                    case 34103664:
                        goto L11;
                    case 34103712:
                        goto L12;
                    case 34103738:
                        goto L13;
                    case 34103752:
                        goto L14;
                    case 34103754:
                        goto L15;
                    case 34103794:
                        goto L17;
                    case 34103796:
                        goto L18;
                    case 34103800:
                        goto L19;
                    case 34103838:
                        goto L21;
                    case 34103840:
                        goto L22;
                    case 34103844:
                        goto L23;
                    case 34103862:
                        goto L24;
                    case 34103912:
                        goto L25;
                    case 34103918:
                        goto L26;
                    case 34103964:
                        goto L29;
                    case 34103976:
                        goto L30;
                    case 34103980:
                        goto L31;
                    case 34104112:
                        goto L34;
                    case 34104142:
                        goto L35;
                    case 34104160:
                        goto L36;
                    case 34104248:
                        goto L39;
                    case 34104322:
                        goto L42;
                    case 34104418:
                        goto L45;
                    case 34104446:
                        goto L46;
                    case 34104452:
                        goto L48;
                    case 34104548:
                        goto L51;
                    case 34104576:
                        goto L52;
                    case 34104604:
                        goto L54;
                    case 34104704:
                        goto L58;
                    case 34104754:
                        goto L60;
                    case 34104780:
                        goto L62;
                    case 34104822:
                        goto L64;
                    case 34104846:
                        goto L65;
                    case 34104880:
                        goto L67;
                    case 34104908:
                        goto L69;
                    case 34104920:
                        goto L70;
                    case 34104924:
                        goto L71;
                    case 34104962:
                        goto L73;
                    case 34105004:
                        goto L74;
                    case 34105024:
                        goto L75;
                    case 34105090:
                        goto L78;
                    case 34105094:
                        goto L79;
                    case 34105162:
                        goto L82;
                    case 34105178:
                        goto L83;
                    case 34105270:
                        goto L86;
                    case 34105296:
                        goto L87;
                    case 34105320:
                        goto L90;
                    case 34105412:
                        goto L94;
                    case 34105448:
                        goto L96;
                    case 34105538:
                        goto L100;
                    case 34105604:
                        goto L101;
                    case 34105608:
                        goto L102;
                    case 34105610:
                        goto L103;
                    case 34105614:
                        goto L104;
                    case 34105666:
                        goto L106;
                    case 34105674:
                        goto L108;
                    case 34105696:
                        goto L109;
                    case 34105700:
                        goto L110;
                    case 34105728:
                        goto L112;
                    case 34105730:
                        goto L113;
                    case 34105732:
                        continue;
                }

                // A target that matched neither the caller's return address nor any label leaves
                // the loop here for the range check below. After TailJump returns, control falls
                // into L116, so the CPSR update is applied on that path too.
                break;
            }

            // A target in [34103294, 34103294 + 2494) that matched no label throws JumpError.
            // Targets outside that range go through IndirectJump and then TailJump with the R14
            // captured beforehand and the entry return address.
            if ((idf & 4294967294u) - 34103294u < 2494u)
            {
                throw Recomp.JumpError("FUN_02085FFC", 34105734u, idf);
            }

            uint idg = ctx.R14;
            Recomp.IndirectJump(ctx, idf);
            Recomp.TailJump(ctx, idg, returnAddress);
            // Bit 5 of CPSR (0x20) is set from bit 0 of the return address; the mask 4294967263
            // clears only that bit before the OR.
            L116:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (idf & 1u) << 5, 255);
        }
    }
}
