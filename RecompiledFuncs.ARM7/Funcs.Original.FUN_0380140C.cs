/*
 * Dispatches one command held in a 24-byte record. The pointer in R2 gives the record's address,
 * and the method copies it onto the stack at R13+60, then uses its second word as a selector that
 * is bounds-checked against 33 and looked up in a halfword offset table. Each handler loads
 * argument words from the copied record (R13+68 to R13+80) into R0–R3 and the outgoing stack
 * slots, calls one or more helpers, and leaves through FUN_03801804 followed by Recomp.TailJump.
 * All state is shared through ctx registers, the stack frame at R13 and Scheduler.Cycles, and
 * Recomp's resume checks let execution re-enter at any labelled block.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

// ReSharper disable once CheckNamespace
namespace RecompiledFuncs.ARM7;

#pragma warning disable CS0649, IDE1006
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works purely on ctx. On entry R2 must point at the readable record and R13 at a frame
        /// with at least 84 writable bytes, because the copy fills R13+60 to R13+83 and handlers
        /// use R13+0 to R13+40 as scratch. Several handlers also use R7 as an address, and this
        /// method never sets R7.
        /// </summary>
        public static void FUN_0380140C(RecompContext ctx)
        {
            // Recomp.NoteEntry receives the same block address that the entry block later passes
            // to NoteBlock and HandleEvents.
            Recomp.NoteEntry(58725388u);
            // The caller's return address is captured once, with bit 0 cleared. Each TailJump uses
            // this entry value rather than the R14 of the moment, because every handler overwrites
            // R14 with call-site return addresses before it exits.
            uint lr = ctx.R14 & ~1u;

            // When Recomp has a resume pending, each TakePendingResume call tests one address, and
            // the first match jumps straight to its label, skipping the entry block and the record
            // copy. The list pairs each address with the label that follows it, and every call
            // site's PushActiveCall/TryResumeAt address appears here. Any new call site therefore
            // needs a matching line, or a resume at it falls through to a fresh dispatch. For
            // example, a pending 58725500 lands on L3, just after the FUN_03800140 call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58725392u)) goto L0;
                if (Recomp.TakePendingResume(58725408u)) goto L1;
                if (Recomp.TakePendingResume(58725488u)) goto L2;
                if (Recomp.TakePendingResume(58725500u)) goto L3;
                if (Recomp.TakePendingResume(58725502u)) goto L4;
                if (Recomp.TakePendingResume(58725508u)) goto L5;
                if (Recomp.TakePendingResume(58725510u)) goto L6;
                if (Recomp.TakePendingResume(58725522u)) goto L7;
                if (Recomp.TakePendingResume(58725524u)) goto L8;
                if (Recomp.TakePendingResume(58725530u)) goto L9;
                if (Recomp.TakePendingResume(58725532u)) goto L10;
                if (Recomp.TakePendingResume(58725540u)) goto L11;
                if (Recomp.TakePendingResume(58725542u)) goto L12;
                if (Recomp.TakePendingResume(58725550u)) goto L13;
                if (Recomp.TakePendingResume(58725552u)) goto L14;
                if (Recomp.TakePendingResume(58725564u)) goto L15;
                if (Recomp.TakePendingResume(58725566u)) goto L16;
                if (Recomp.TakePendingResume(58725590u)) goto L17;
                if (Recomp.TakePendingResume(58725592u)) goto L18;
                if (Recomp.TakePendingResume(58725602u)) goto L19;
                if (Recomp.TakePendingResume(58725604u)) goto L20;
                if (Recomp.TakePendingResume(58725614u)) goto L21;
                if (Recomp.TakePendingResume(58725616u)) goto L22;
                if (Recomp.TakePendingResume(58725630u)) goto L23;
                if (Recomp.TakePendingResume(58725632u)) goto L24;
                if (Recomp.TakePendingResume(58725644u)) goto L25;
                if (Recomp.TakePendingResume(58725646u)) goto L26;
                if (Recomp.TakePendingResume(58725656u)) goto L27;
                if (Recomp.TakePendingResume(58725662u)) goto L28;
                if (Recomp.TakePendingResume(58725682u)) goto L29;
                if (Recomp.TakePendingResume(58725686u)) goto L30;
                if (Recomp.TakePendingResume(58725694u)) goto L31;
                if (Recomp.TakePendingResume(58725716u)) goto L32;
                if (Recomp.TakePendingResume(58725726u)) goto L33;
                if (Recomp.TakePendingResume(58725744u)) goto L34;
                if (Recomp.TakePendingResume(58725748u)) goto L35;
                if (Recomp.TakePendingResume(58725760u)) goto L36;
                if (Recomp.TakePendingResume(58725764u)) goto L37;
                if (Recomp.TakePendingResume(58725772u)) goto L38;
                if (Recomp.TakePendingResume(58725774u)) goto L39;
                if (Recomp.TakePendingResume(58725778u)) goto L40;
                if (Recomp.TakePendingResume(58725782u)) goto L41;
                if (Recomp.TakePendingResume(58725784u)) goto L42;
                if (Recomp.TakePendingResume(58725800u)) goto L43;
                if (Recomp.TakePendingResume(58725806u)) goto L44;
                if (Recomp.TakePendingResume(58725818u)) goto L45;
                if (Recomp.TakePendingResume(58725822u)) goto L46;
                if (Recomp.TakePendingResume(58725830u)) goto L47;
                if (Recomp.TakePendingResume(58725834u)) goto L48;
                if (Recomp.TakePendingResume(58725848u)) goto L49;
                if (Recomp.TakePendingResume(58725852u)) goto L50;
                if (Recomp.TakePendingResume(58725860u)) goto L51;
                if (Recomp.TakePendingResume(58725872u)) goto L52;
                if (Recomp.TakePendingResume(58725886u)) goto L53;
                if (Recomp.TakePendingResume(58725890u)) goto L54;
                if (Recomp.TakePendingResume(58725936u)) goto L55;
                if (Recomp.TakePendingResume(58725938u)) goto L56;
                if (Recomp.TakePendingResume(58725958u)) goto L57;
                if (Recomp.TakePendingResume(58725960u)) goto L58;
                if (Recomp.TakePendingResume(58725968u)) goto L59;
                if (Recomp.TakePendingResume(58725982u)) goto L60;
                if (Recomp.TakePendingResume(58725986u)) goto L61;
                if (Recomp.TakePendingResume(58725994u)) goto L62;
                if (Recomp.TakePendingResume(58725996u)) goto L63;
                if (Recomp.TakePendingResume(58726008u)) goto L64;
                if (Recomp.TakePendingResume(58726024u)) goto L65;
                if (Recomp.TakePendingResume(58726028u)) goto L66;
                if (Recomp.TakePendingResume(58726036u)) goto L67;
                if (Recomp.TakePendingResume(58726038u)) goto L68;
                if (Recomp.TakePendingResume(58726046u)) goto L69;
                if (Recomp.TakePendingResume(58726060u)) goto L70;
                if (Recomp.TakePendingResume(58726064u)) goto L71;
                if (Recomp.TakePendingResume(58726072u)) goto L72;
                if (Recomp.TakePendingResume(58726074u)) goto L73;
                if (Recomp.TakePendingResume(58726112u)) goto L74;
                if (Recomp.TakePendingResume(58726174u)) goto L75;
                if (Recomp.TakePendingResume(58726176u)) goto L76;
                if (Recomp.TakePendingResume(58726210u)) goto L77;
                if (Recomp.TakePendingResume(58726212u)) goto L78;
                if (Recomp.TakePendingResume(58726242u)) goto L79;
                if (Recomp.TakePendingResume(58726244u)) goto L80;
                if (Recomp.TakePendingResume(58726250u)) goto L81;
                if (Recomp.TakePendingResume(58726252u)) goto L82;
                if (Recomp.TakePendingResume(58726258u)) goto L83;
                if (Recomp.TakePendingResume(58726260u)) goto L84;
                if (Recomp.TakePendingResume(58726266u)) goto L85;
                if (Recomp.TakePendingResume(58726268u)) goto L86;
                if (Recomp.TakePendingResume(58726280u)) goto L87;
                if (Recomp.TakePendingResume(58726282u)) goto L88;
                if (Recomp.TakePendingResume(58726290u)) goto L89;
                if (Recomp.TakePendingResume(58726292u)) goto L90;
                if (Recomp.TakePendingResume(58726300u)) goto L91;
                if (Recomp.TakePendingResume(58726302u)) goto L92;
                if (Recomp.TakePendingResume(58726310u)) goto L93;
                if (Recomp.TakePendingResume(58726312u)) goto L94;
                if (Recomp.TakePendingResume(58726320u)) goto L95;
                if (Recomp.TakePendingResume(58726322u)) goto L96;
                if (Recomp.TakePendingResume(58726330u)) goto L97;
                if (Recomp.TakePendingResume(58726332u)) goto L98;
                if (Recomp.TakePendingResume(58726340u)) goto L99;
                if (Recomp.TakePendingResume(58726342u)) goto L100;
                if (Recomp.TakePendingResume(58726350u)) goto L101;
                if (Recomp.TakePendingResume(58726364u)) goto L102;
                if (Recomp.TakePendingResume(58726372u)) goto L103;
                if (Recomp.TakePendingResume(58726378u)) goto L104;
                if (Recomp.TakePendingResume(58726400u)) goto L105;
            }

            // Block accounting adds the block's cycle cost and reports the block to NoteBlock,
            // then lets Recomp.HandleEvents run once Cycles reaches NextEvent. The same three-step
            // pattern recurs at every loop head below, so long bit loops still give way to
            // scheduled events.
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58725388u); // FUN_0380140C
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725388u); }

            // R4 is the copy destination inside the current frame, and R3 counts the two-word
            // pairs still to move.
            ctx.R4 = ctx.R13 + 60;
            ctx.R3 = 3;
// Each pass moves 8 bytes from R2 to R4 and advances both pointers. With R3 starting at 3 the loop
// makes three passes, so the 24-byte record ends up at R13+60 to R13+83 and R2 finishes 24 bytes
// past its entry value.
L0:    // FUN_0380140C
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 58725392u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725392u); }

            {
                uint s_345 = ctx.R2;
                uint d_345 = s_345;
                // Both words are read before either is written. The transfer is timed as one
                // two-word access by subtracting whatever CPUTiming.SequentialSaving returns for
                // that address and count.
                ctx.R0 = Memory.Read32(d_345);
                ctx.R1 = Memory.Read32(d_345 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(d_345, 2);
            }
            ctx.R2 = ctx.R2 + 8;
            {
                uint s_346 = ctx.R4;
                uint d_346 = s_346;
                Memory.Write32(d_346, ctx.R0);
                Memory.Write32(d_346 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(d_346, 2);
            }
            ctx.R4 = ctx.R4 + 8;
            {
                // Only Z is updated by the decrement, and the loop exit depends on Z alone. With
                // R3 at 3 the values go 3→2→1→0, and the loop ends when 0 is reached.
                uint res_347 = ctx.R3 - 1;
                ctx.Z = res_347 == 0;
                ctx.R3 = res_347;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 8;
            } else {
                Scheduler.Cycles += 4;
                goto L0;
            }
            // The selector is the second copied word, from record offset 4. Handlers read their
            // arguments from record offsets 8 to 20, which sit at R13+68 to R13+80.
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            {
                uint sub_348 = ctx.R0;
                uint op2_348 = 33;
                uint res_348 = sub_348 - op2_348;
                ctx.N = (res_348 & 0x80000000) != 0;
                ctx.Z = res_348 == 0;
                ctx.C = sub_348 >= op2_348;
                ctx.V = ((sub_348 ^ op2_348) & (sub_348 ^ res_348) & 0x80000000) != 0;
            }
            // This is an unsigned lower-or-same test against 33, so selectors 0 to 33 proceed to
            // the table. A selector of 33 gives a zero result with Z set and takes the branch. A
            // selector of 34, or any value with bit 31 set such as 0xFFFFFFFF, leaves C set and Z
            // clear and falls to the early exit.
            if ((ctx.C == false || ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L1;
            }
            // An out-of-range selector skips every handler and leaves at once, with no helper
            // called and nothing written beyond the copied record.
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                // The exit target is read from R14 before FUN_03801804 runs. Recomp.TailJump then
                // receives both that value and the entry lr, and the method returns without
                // running any following label.
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L1:    // FUN_0380140C
            Scheduler.Cycles += 14;
            {
                // The selector is doubled because table entries are halfwords. Of the flags, only
                // V is updated, and nothing in this path reads it.
                uint rn_350 = ctx.R0;
                uint op2_350 = ctx.R0;
                uint res_350 = rn_350 + op2_350;
                ctx.V = (((rn_350 ^ res_350) & (op2_350 ^ res_350)) & 0x80000000) != 0;
                ctx.R0 = res_350;
            }
            // The entry address works out to 58725414 + 6 + 2 × selector, which is 58725420 + 2 ×
            // selector. For example, selector 5 reads the halfword at 58725430.
            ctx.R0 = ctx.R0 + 58725414;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // Shifting left by 16 and then arithmetic-right by 16 sign-extends the halfword, so
            // table offsets may be negative. For example, 0xFFF0 becomes −16, while 0x0042 stays
            // 66. C receives bit 15 of the shifted value.
            ctx.R0 = ctx.R0 << 16;
            {
                uint shift_351 = (uint)((int)ctx.R0 >> (16&31));
                ctx.N = (shift_351 & 0x80000000) != 0;
                ctx.Z = shift_351 == 0;
                ctx.C = (ctx.R0 & (1 << ((16 - 1)&31))) != 0;
                ctx.R0 = shift_351;
            }
            {
                // The jump target is 58725422 plus the signed offset, and CPUTiming.JumpCycles
                // charges for the jump. For example, an offset of 66 gives 58725488, which the
                // switch maps to L2. Any target not listed throws the exception built by
                // Recomp.SwitchError, which carries the method name, the jump's own address
                // 58725418 and the computed target.
                uint _target = 58725422 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, true);
                // Bit 0 is cleared before matching, so a target with the low bit set maps to the
                // same case as its even neighbour. The switch lists 34 targets, one for each
                // selector 0 to 33 as far as count goes, though the table contents decide which
                // selector reaches which case.
                switch (_target & ~1u) {
                    case 58725488: goto L2;
                    case 58725502: goto L4;
                    case 58725510: goto L6;
                    case 58725524: goto L8;
                    case 58725532: goto L10;
                    case 58725542: goto L12;
                    case 58725552: goto L14;
                    case 58725566: goto L16;
                    case 58725592: goto L18;
                    case 58725604: goto L20;
                    case 58725616: goto L22;
                    case 58725632: goto L24;
                    case 58725646: goto L26;
                    case 58725784: goto L42;
                    case 58725890: goto L54;
                    case 58725938: goto L56;
                    case 58725960: goto L58;
                    case 58725996: goto L63;
                    case 58726038: goto L68;
                    case 58726074: goto L73;
                    case 58726176: goto L76;
                    case 58726212: goto L78;
                    case 58726244: goto L80;
                    case 58726252: goto L82;
                    case 58726260: goto L84;
                    case 58726268: goto L86;
                    case 58726282: goto L88;
                    case 58726292: goto L90;
                    case 58726302: goto L92;
                    case 58726312: goto L94;
                    case 58726322: goto L96;
                    case 58726332: goto L98;
                    case 58726342: goto L100;
                    case 58726350: goto L101;
                }
                throw Recomp.SwitchError("FUN_0380140C", 58725418u, _target);
            }
L2:    // FUN_0380140C
            Scheduler.Cycles += 20;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            Scheduler.Cycles += 4;
            // R14 holds the call site plus one, and the entry lr masks off that low bit.
            // PushActiveCall and PopActiveCall bracket the call with the same call-site address
            // that the resume table checks.
            ctx.R14 = 58725501u;
            Recomp.PushActiveCall(58725500u);
            Funcs.FUN_03800140(ctx);
            Recomp.PopActiveCall();
            // After the call, if Recomp is unwinding and TryResumeAt does not claim this call
            // site, the method returns at once without its exit sequence. Otherwise execution
            // continues at the next label just as a normal return would.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725500u)) return;
L3:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L4:    // FUN_0380140C
            Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725509u;
            Recomp.PushActiveCall(58725508u);
            Funcs.FUN_03800164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725508u)) return;
L5:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L6:    // FUN_0380140C
            Scheduler.Cycles += 20;
            // Uses the same four-argument layout as L2, but calls FUN_037FFFD0 instead.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725523u;
            Recomp.PushActiveCall(58725522u);
            Funcs.FUN_037FFFD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725522u)) return;
L7:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L8:    // FUN_0380140C
            Scheduler.Cycles += 8;
            // Passes a single argument in R0, the record word at offset 8, to static_1_03800128.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725531u;
            Recomp.PushActiveCall(58725530u);
            Funcs.static_1_03800128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725530u)) return;
L9:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L10:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form: record words at offsets 8 and 12 go in R0 and R1 for
            // FUN_038001A0.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725541u;
            Recomp.PushActiveCall(58725540u);
            Funcs.FUN_038001A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725540u)) return;
L11:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L12:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for FUN_038001EC, using the same R0/R1 loading as L10.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725551u;
            Recomp.PushActiveCall(58725550u);
            Funcs.FUN_038001EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725550u)) return;
L13:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L14:    // FUN_0380140C
            Scheduler.Cycles += 20;
            // Four-argument form for FUN_03800384, loaded the same way as L2.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725565u;
            Recomp.PushActiveCall(58725564u);
            Funcs.FUN_03800384(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725564u)) return;
L15:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L16:    // FUN_0380140C
            Scheduler.Cycles += 34;
            // This five-argument call reuses the offset-8 word twice. Its top byte becomes the
            // stack argument, and the full word masks a value read from R13+44, a slot this method
            // reads but never writes.
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            // Shifting right by 24, left by 24, then right by 24 leaves the top byte alone in the
            // low 8 bits. For example, 0x12345678 gives 0x12. C receives bit 23 of the
            // intermediate value.
            ctx.R0 = ctx.R1 >> 24;
            ctx.R0 = ctx.R0 << 24;
            {
                uint shift_372 = ctx.R0 >> (24&31);
                ctx.C = (ctx.R0 & (1 << ((24 - 1)&31))) != 0;
                ctx.R0 = shift_372;
            }
            // [R13] is the first outgoing stack slot, so it carries the fifth argument, placed
            // beyond the four passed in R0–R3.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            {
                uint op2_372 = ctx.R1;
                // R0 = [R13+44] AND the offset-8 word. N and Z follow the result, but the call
                // comes next regardless.
                uint _res_372 = ctx.R0 & op2_372;
                ctx.N = (_res_372 & 0x80000000) != 0;
                ctx.Z = _res_372 == 0;
                ctx.R0 = _res_372;
            }
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725591u;
            Recomp.PushActiveCall(58725590u);
            Funcs.FUN_038003B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725590u)) return;
L17:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L18:    // FUN_0380140C
            Scheduler.Cycles += 16;
            // Three-argument form: record words at offsets 8, 12 and 16 go in R0–R2 for
            // FUN_03800268.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725603u;
            Recomp.PushActiveCall(58725602u);
            Funcs.FUN_03800268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725602u)) return;
L19:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L20:    // FUN_0380140C
            Scheduler.Cycles += 16;
            // Three-argument form for FUN_038002AC, loaded the same way as L18.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725615u;
            Recomp.PushActiveCall(58725614u);
            Funcs.FUN_038002AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725614u)) return;
L21:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L22:    // FUN_0380140C
            Scheduler.Cycles += 20;
            // Before the call to FUN_03801198, the offset-16 word is reduced to its low halfword
            // and sign-extended. For example, 0x0001FFFE becomes 0xFFFFFFFE, that is −2.
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 << 16;
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            {
                // This is the same sign-extension idiom as the table lookup: shift left by 16,
                // then arithmetic-right by 16. N and Z reflect the final signed halfword.
                uint shift_403 = (uint)((int)ctx.R2 >> (16&31));
                ctx.N = (shift_403 & 0x80000000) != 0;
                ctx.Z = shift_403 == 0;
                ctx.C = (ctx.R2 & (1 << ((16 - 1)&31))) != 0;
                ctx.R2 = shift_403;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725631u;
            Recomp.PushActiveCall(58725630u);
            Funcs.FUN_03801198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725630u)) return;
L23:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L24:    // FUN_0380140C
            Scheduler.Cycles += 16;
            // The offset-12 word is sign-extended from its low halfword into R1, and the offset-8
            // word goes in R0, for static_1_038011B4.
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 16;
            {
                uint shift_407 = (uint)((int)ctx.R1 >> (16&31));
                ctx.N = (shift_407 & 0x80000000) != 0;
                ctx.Z = shift_407 == 0;
                ctx.C = (ctx.R1 & (1 << ((16 - 1)&31))) != 0;
                ctx.R1 = shift_407;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725645u;
            Recomp.PushActiveCall(58725644u);
            Funcs.static_1_038011B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725644u)) return;
L25:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L26:    // FUN_0380140C
            Scheduler.Cycles += 16;
            // Loads three masks: R5 takes the offset-8 word, R6 the offset-12 word, and R4 the
            // offset-16 word. The helper call follows, and its result is kept for the shared tail
            // at L39.
            ctx.R4 = Loads.Word(ctx.R13 + 76);
            ctx.R6 = Loads.Word(ctx.R13 + 72);
            ctx.R5 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725657u;
            Recomp.PushActiveCall(58725656u);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725656u)) return;
L27:    // FUN_0380140C
            Scheduler.Cycles += 6;
            // The value returned by FUN_037FE740 is parked at R13+40 so the shared tail can hand
            // it to FUN_037FE74C. R0 then restarts as the bit index for the first loop.
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = 0;
            Scheduler.Cycles += 4;
            goto L30;
L28:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58725662u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725662u); }

            // Tests bit 0 of the shifting mask in R5, which corresponds to bit number R0 of the
            // original offset-8 word.
            ctx.R1 = 1;
            {
                uint op2_413 = ctx.R5;
                uint _res_413 = ctx.R1 & op2_413;
                ctx.Z = _res_413 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L29;
            }
            Scheduler.Cycles += 24;
            // For each set bit, bit 7 is set in one byte of a 16-byte-strided array based at
            // 67109891, at address 67109891 + 16 × index. For example, mask 0b101 touches 67109891
            // and 67109923 and leaves the other bits of those bytes unchanged.
            ctx.R1 = 67109891;
            ctx.R3 = ctx.R0 << 4;
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R1);
            ctx.R1 = 128;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 67109891;
            Memory.Write8(ctx.R3 + ctx.R1, (byte)(ctx.R2));
L29:    // FUN_0380140C
            Scheduler.Cycles += 4;
            // The index advances and the mask shifts right, so the loop only ever examines bit 0
            // of R5.
            ctx.R0 = ctx.R0 + 1;
            ctx.R5 = ctx.R5 >> 1;
L30:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // The N == V test is a signed greater-or-equal, so the loop stops once the index
                // reaches 16. It also stops early when the mask becomes zero. With mask 0b101,
                // indexes 0 to 2 are visited, the mask becomes 0 after index 2, and the loop ends
                // there.
                uint sub_416 = ctx.R0;
                uint op2_416 = 16;
                uint res_416 = sub_416 - op2_416;
                ctx.N = (res_416 & 0x80000000) != 0;
                ctx.V = ((sub_416 ^ op2_416) & (sub_416 ^ res_416) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L31;
            }
            Scheduler.Cycles += 4;
            {
                uint op2_416 = ctx.R5;
                uint _res_416 = op2_416;
                ctx.Z = _res_416 == 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L28;
            }
L31:    // FUN_0380140C
            Scheduler.Cycles += 6;
            // Bits 0 and 1 of the offset-12 word pick one of four cases. Both set: bit 7 is set in
            // each byte of the halfword at R7. Only bit 0 set: bit 7 is set in the byte at R7.
            // Only bit 1 set: bit 7 is set in the byte at 67110153. Neither set: nothing is
            // written.
            ctx.R0 = 1;
            {
                uint op2_418 = ctx.R6;
                uint _res_418 = ctx.R0 & op2_418;
                ctx.Z = _res_418 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L33;
            }
            Scheduler.Cycles += 6;
            ctx.R0 = 2;
            {
                uint op2_418 = ctx.R6;
                uint _res_418 = ctx.R0 & op2_418;
                ctx.Z = _res_418 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L32;
            }
            // Since 32896 equals 128 + 32768, the OR sets bit 7 in both bytes of the halfword at
            // R7 in a single 16-bit read-modify-write.
            Scheduler.Cycles += 16;
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 32896;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R7, (ushort)(ctx.R0));
            Scheduler.Cycles += 4;
            goto L34;
L32:    // FUN_0380140C
            Scheduler.Cycles += 12;
            ctx.R1 = Memory.Read8(ctx.R7);
            ctx.R0 = 128;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write8(ctx.R7, (byte)(ctx.R0));
            Scheduler.Cycles += 4;
            goto L34;
L33:    // FUN_0380140C
            Scheduler.Cycles += 6;
            ctx.R0 = 2;
            {
                uint op2_426 = ctx.R6;
                uint _res_426 = ctx.R0 & op2_426;
                ctx.Z = _res_426 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L34;
            }
            Scheduler.Cycles += 22;
            ctx.R0 = 67110153;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 128;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = 67110153;
            Memory.Write8(ctx.R0, (byte)(ctx.R1));
L34:    // FUN_0380140C
            Scheduler.Cycles += 4;
            // The second loop walks the offset-16 word in R4, loaded in L26, with R5 as a fresh
            // bit index.
            ctx.R5 = 0;
            Scheduler.Cycles += 4;
            goto L37;
L35:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58725748u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725748u); }

            // Tests the lowest remaining bit of R4. For each set bit, FUN_0380129C is called with
            // that bit's index.
            ctx.R0 = 1;
            {
                uint op2_430 = ctx.R4;
                uint _res_430 = ctx.R0 & op2_430;
                ctx.Z = _res_430 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L36;
            }
            Scheduler.Cycles += 6;
            {
                // R0 receives the bit index as the helper's argument. Adding zero copies R5 and
                // sets flags from it.
                uint rn_431 = ctx.R5;
                uint op2_431 = 0;
                uint _res_431 = rn_431 + op2_431;
                ctx.N = (_res_431 & 0x80000000) != 0;
                ctx.Z = _res_431 == 0;
                ctx.C = _res_431 < rn_431;
                ctx.V = ((rn_431 ^ _res_431) & (op2_431 ^ _res_431) & 0x80000000) != 0;
                ctx.R0 = _res_431;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725761u;
            Recomp.PushActiveCall(58725760u);
            Funcs.FUN_0380129C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725760u)) return;
L36:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 >> 1;
L37:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // The loop stops once the index reaches 8 (signed) or R4 becomes zero, so at most
                // bits 0 to 7 of the offset-16 word are acted on. For example, R4 = 0x0300 leaves
                // after index 7 without acting.
                uint sub_434 = ctx.R5;
                uint op2_434 = 8;
                uint res_434 = sub_434 - op2_434;
                ctx.N = (res_434 & 0x80000000) != 0;
                ctx.Z = res_434 == 0;
                ctx.C = sub_434 >= op2_434;
                ctx.V = ((sub_434 ^ op2_434) & (sub_434 ^ res_434) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L38;
            }
            Scheduler.Cycles += 4;
            {
                uint sub_434 = ctx.R4;
                uint op2_434 = 0;
                uint res_434 = sub_434 - op2_434;
                ctx.N = (res_434 & 0x80000000) != 0;
                ctx.Z = res_434 == 0;
                ctx.C = sub_434 >= op2_434;
                ctx.V = ((sub_434 ^ op2_434) & (sub_434 ^ res_434) & 0x80000000) != 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L35;
            }
L38:    // FUN_0380140C
            Scheduler.Cycles += 4;
            // Restores the value saved at R13+40 into R0 as the argument for the shared tail.
            ctx.R0 = Loads.Word(ctx.R13 + 40);
L39:    // FUN_0380140C
            Scheduler.Cycles += 4;
            // This is the tail shared by the L26 and L42 handlers. L53 jumps here with R0 loaded
            // from R13+32 instead, so R0 always carries the result of that handler's own
            // FUN_037FE740 call.
            Recomp.NoteBlock(ctx, 58725774u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725774u); }

            Scheduler.Cycles += 4;
            ctx.R14 = 58725779u;
            Recomp.PushActiveCall(58725778u);
            // FUN_037FE74C receives the saved value in R0. FUN_038011C8 is then called before the
            // usual exit.
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725778u)) return;
L40:    // FUN_0380140C
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58725783u;
            Recomp.PushActiveCall(58725782u);
            Funcs.FUN_038011C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725782u)) return;
L41:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L42:    // FUN_0380140C
            Scheduler.Cycles += 24;
            // This handler mirrors L26 but clears state instead of setting it. It saves the
            // offset-20 word at R13+24 and the offset-12 word at R13+36 for later, and keeps the
            // offset-16 word in R4 and the offset-8 word in R5.
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R4 = Loads.Word(ctx.R13 + 76);
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            ctx.R5 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725801u;
            Recomp.PushActiveCall(58725800u);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725800u)) return;
L43:    // FUN_0380140C
            Scheduler.Cycles += 6;
            // The helper's result is saved at R13+32, a different slot from L26's R13+40, and is
            // reloaded in L53 before the shared tail.
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R6 = 0;
            Scheduler.Cycles += 4;
            goto L46;
L44:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58725806u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725806u); }

            // For each set bit in the low 8 bits of the offset-16 word, FUN_0380133C is called
            // with the bit index in R0.
            ctx.R0 = 1;
            {
                uint op2_444 = ctx.R4;
                uint _res_444 = ctx.R0 & op2_444;
                ctx.Z = _res_444 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L45;
            }
            Scheduler.Cycles += 6;
            {
                uint rn_445 = ctx.R6;
                uint op2_445 = 0;
                uint _res_445 = rn_445 + op2_445;
                ctx.N = (_res_445 & 0x80000000) != 0;
                ctx.Z = _res_445 == 0;
                ctx.C = _res_445 < rn_445;
                ctx.V = ((rn_445 ^ _res_445) & (op2_445 ^ _res_445) & 0x80000000) != 0;
                ctx.R0 = _res_445;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725819u;
            Recomp.PushActiveCall(58725818u);
            Funcs.FUN_0380133C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725818u)) return;
L45:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R6 = ctx.R6 + 1;
            ctx.R4 = ctx.R4 >> 1;
L46:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // The exit test is the same as L37: stop at index 8 (signed) or once R4 is zero.
                uint sub_448 = ctx.R6;
                uint op2_448 = 8;
                uint res_448 = sub_448 - op2_448;
                ctx.N = (res_448 & 0x80000000) != 0;
                ctx.V = ((sub_448 ^ op2_448) & (sub_448 ^ res_448) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L47;
            }
            Scheduler.Cycles += 4;
            {
                uint op2_448 = ctx.R4;
                uint _res_448 = op2_448;
                ctx.Z = _res_448 == 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L44;
            }
L47:    // FUN_0380140C
            Scheduler.Cycles += 4;
            // R4 is reused as the index for a 16-bit walk over the offset-8 word held in R5.
            ctx.R4 = 0;
            Scheduler.Cycles += 4;
            goto L50;
L48:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58725834u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725834u); }

            ctx.R0 = 1;
            {
                uint op2_452 = ctx.R5;
                uint _res_452 = ctx.R0 & op2_452;
                ctx.Z = _res_452 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L49;
            }
            Scheduler.Cycles += 10;
            // For each set bit, FUN_037FF024 is called with R0 holding the bit index and R1
            // holding the offset-20 word saved at R13+24. R1 is reloaded each time because the
            // helper may change it.
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            {
                uint rn_458 = ctx.R4;
                uint op2_458 = 0;
                uint _res_458 = rn_458 + op2_458;
                ctx.N = (_res_458 & 0x80000000) != 0;
                ctx.Z = _res_458 == 0;
                ctx.C = _res_458 < rn_458;
                ctx.V = ((rn_458 ^ _res_458) & (op2_458 ^ _res_458) & 0x80000000) != 0;
                ctx.R0 = _res_458;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725849u;
            Recomp.PushActiveCall(58725848u);
            Funcs.FUN_037FF024(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725848u)) return;
L49:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R4 = ctx.R4 + 1;
            ctx.R5 = ctx.R5 >> 1;
L50:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // Stops at index 16 (signed) or once R5 is zero. For example, R5 = 0x8000 runs all
                // 16 iterations and calls the helper only at index 15.
                uint sub_462 = ctx.R4;
                uint op2_462 = 16;
                uint res_462 = sub_462 - op2_462;
                ctx.N = (res_462 & 0x80000000) != 0;
                ctx.C = sub_462 >= op2_462;
                ctx.V = ((sub_462 ^ op2_462) & (sub_462 ^ res_462) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L51;
            }
            Scheduler.Cycles += 4;
            {
                uint sub_462 = ctx.R5;
                uint op2_462 = 0;
                uint res_462 = sub_462 - op2_462;
                ctx.Z = res_462 == 0;
                ctx.C = sub_462 >= op2_462;
                ctx.V = ((sub_462 ^ op2_462) & (sub_462 ^ res_462) & 0x80000000) != 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L48;
            }
L51:    // FUN_0380140C
            Scheduler.Cycles += 10;
            // If bit 0 of the offset-12 word, reloaded from R13+36, is set, the byte at R7 is
            // cleared to zero.
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = 1;
            {
                uint op2_466 = ctx.R1;
                uint _res_466 = ctx.R0 & op2_466;
                ctx.Z = _res_466 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L52;
            }
            Scheduler.Cycles += 4;
            ctx.R0 = 0;
            Memory.Write8(ctx.R7, (byte)(ctx.R0));
L52:    // FUN_0380140C
            Scheduler.Cycles += 10;
            // If bit 1 of the same word is set, the byte at 67110153 is cleared. This byte and the
            // one at R7 are the ones whose bit 7 L31–L33 set.
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = 2;
            {
                uint op2_468 = ctx.R1;
                uint _res_468 = ctx.R0 & op2_468;
                ctx.N = (_res_468 & 0x80000000) != 0;
                ctx.Z = _res_468 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L53;
            }
            Scheduler.Cycles += 10;
            ctx.R0 = 67110153;
            ctx.R1 = 0;
            // N and Z are set from the zero being written, the same as the value stored.
            ctx.N = (ctx.R1 & 0x80000000) != 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write8(ctx.R0, (byte)(ctx.R1));
L53:    // FUN_0380140C
            Scheduler.Cycles += 6;
            // Reloads this handler's saved helper result and joins the shared tail at L39.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            Scheduler.Cycles += 4;
            goto L39;
L54:    // FUN_0380140C
            Scheduler.Cycles += 52;
            // Splits the offset-16 word into single-bit arguments. Bit 29 goes to [R13], bit 28 to
            // [R13+4], bit 27 to [R13+8], bit 31 to R0 and bit 30 to R1. R2 and R3 take the
            // offset-8 and offset-12 words.
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = 1;
            // In C#, >> binds tighter than &, so this reads (R1 >> 29) & 0x3F, and the following
            // AND with 1 keeps bit 29 alone. For example, 0xA0000000 yields 1 here.
            ctx.R2 = ctx.R1 >> (29)&0x3F;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R2 = ctx.R1 >> (28)&0x3F;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = ctx.R1 >> (27)&0x3F;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Bit 31 goes into R0. Continuing the 0xA0000000 example: R0 = 1, R1 = 0, and stack
            // slots 0, 4 and 8 hold 1, 0 and 0.
            ctx.R2 = ctx.R1 >> (31)&0x3F;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 & ctx.R2;
            {
                uint shift_475 = ctx.R1 >> (30&31);
                ctx.C = (ctx.R1 & (1 << ((30 - 1)&31))) != 0;
                ctx.R2 = shift_475;
            }
            ctx.R1 = 1;
            {
                uint op2_475 = ctx.R2;
                uint _res_475 = ctx.R1 & op2_475;
                ctx.N = (_res_475 & 0x80000000) != 0;
                ctx.Z = _res_475 == 0;
                ctx.R1 = _res_475;
            }
            // The register arguments are completed only after the bit extraction, because R1 and
            // R2 served as scratch until this point.
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R3 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725937u;
            Recomp.PushActiveCall(58725936u);
            Funcs.FUN_037FF528(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725936u)) return;
L55:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L56:    // FUN_0380140C
            Scheduler.Cycles += 28;
            // Six-argument call to FUN_0380124C. R0 and R1 take the offset-8 and offset-12 words,
            // R2 is fixed at 0, R3 takes the offset-16 word, [R13] holds 0 and [R13+4] holds the
            // offset-20 word.
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R2 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R3 = Loads.Word(ctx.R13 + 76);
            {
                uint op2_477 = 0;
                ctx.N = (op2_477 & 0x80000000) != 0;
                ctx.Z = op2_477 == 0;
                ctx.R0 = op2_477;
            }
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58725959u;
            Recomp.PushActiveCall(58725958u);
            Funcs.FUN_0380124C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725958u)) return;
L57:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L58:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Walks up to 16 bits of the offset-8 word, calling FUN_037FF0A0 for each set bit with
            // R0 = bit index and R1 = the offset-12 word.
            ctx.R6 = Loads.Word(ctx.R13 + 72);
            ctx.R4 = Loads.Word(ctx.R13 + 68);
            ctx.R5 = 0;
            Scheduler.Cycles += 4;
            goto L61;
L59:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58725968u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58725968u); }

            ctx.R0 = 1;
            {
                uint op2_486 = ctx.R4;
                uint _res_486 = ctx.R0 & op2_486;
                ctx.Z = _res_486 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L60;
            }
            Scheduler.Cycles += 8;
            // The index goes in R0, and the fixed offset-12 word is copied from R6 into R1 on
            // every call.
            ctx.R0 = ctx.R5;
            {
                uint rn_489 = ctx.R6;
                uint op2_489 = 0;
                uint _res_489 = rn_489 + op2_489;
                ctx.N = (_res_489 & 0x80000000) != 0;
                ctx.Z = _res_489 == 0;
                ctx.C = _res_489 < rn_489;
                ctx.V = ((rn_489 ^ _res_489) & (op2_489 ^ _res_489) & 0x80000000) != 0;
                ctx.R1 = _res_489;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58725983u;
            Recomp.PushActiveCall(58725982u);
            Funcs.FUN_037FF0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58725982u)) return;
L60:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 >> 1;
L61:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // Exits at index 16 (signed) or once the mask is zero. This handler leaves
                // straight from L62 rather than through the shared tail.
                uint sub_493 = ctx.R5;
                uint op2_493 = 16;
                uint res_493 = sub_493 - op2_493;
                ctx.N = (res_493 & 0x80000000) != 0;
                ctx.Z = res_493 == 0;
                ctx.C = sub_493 >= op2_493;
                ctx.V = ((sub_493 ^ op2_493) & (sub_493 ^ res_493) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L62;
            }
            Scheduler.Cycles += 4;
            {
                uint sub_493 = ctx.R4;
                uint op2_493 = 0;
                uint res_493 = sub_493 - op2_493;
                ctx.N = (res_493 & 0x80000000) != 0;
                ctx.Z = res_493 == 0;
                ctx.C = sub_493 >= op2_493;
                ctx.V = ((sub_493 ^ op2_493) & (sub_493 ^ res_493) & 0x80000000) != 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L59;
            }
L62:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L63:    // FUN_0380140C
            Scheduler.Cycles += 18;
            // Like L58 but with three arguments: the offset-12 word is stored at R13+28 and
            // reloaded each pass, and the offset-16 word stays in R6.
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            ctx.R6 = Loads.Word(ctx.R13 + 76);
            ctx.R4 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R5 = 0;
            Scheduler.Cycles += 4;
            goto L66;
L64:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58726008u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58726008u); }

            ctx.R0 = 1;
            {
                uint op2_500 = ctx.R4;
                uint _res_500 = ctx.R0 & op2_500;
                ctx.Z = _res_500 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L65;
            }
            Scheduler.Cycles += 12;
            // The call to FUN_037FF04C receives R0 = bit index, R1 = the offset-12 word and R2 =
            // the offset-16 word.
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = ctx.R5;
            {
                uint rn_504 = ctx.R6;
                uint op2_504 = 0;
                uint _res_504 = rn_504 + op2_504;
                ctx.N = (_res_504 & 0x80000000) != 0;
                ctx.Z = _res_504 == 0;
                ctx.C = _res_504 < rn_504;
                ctx.V = ((rn_504 ^ _res_504) & (op2_504 ^ _res_504) & 0x80000000) != 0;
                ctx.R2 = _res_504;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726025u;
            Recomp.PushActiveCall(58726024u);
            Funcs.FUN_037FF04C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726024u)) return;
L65:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 >> 1;
L66:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // Loop bounds are the same as L61: at most 16 bits, stopping early once the mask
                // in R4 empties.
                uint sub_508 = ctx.R5;
                uint op2_508 = 16;
                uint res_508 = sub_508 - op2_508;
                ctx.N = (res_508 & 0x80000000) != 0;
                ctx.Z = res_508 == 0;
                ctx.C = sub_508 >= op2_508;
                ctx.V = ((sub_508 ^ op2_508) & (sub_508 ^ res_508) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L67;
            }
            Scheduler.Cycles += 4;
            {
                uint sub_508 = ctx.R4;
                uint op2_508 = 0;
                uint res_508 = sub_508 - op2_508;
                ctx.N = (res_508 & 0x80000000) != 0;
                ctx.Z = res_508 == 0;
                ctx.C = sub_508 >= op2_508;
                ctx.V = ((sub_508 ^ op2_508) & (sub_508 ^ res_508) & 0x80000000) != 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L64;
            }
L67:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L68:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Same loop shape as L58, calling FUN_037FF0B4 with R0 = bit index and R1 = the
            // offset-12 word for each set bit of the offset-8 word.
            ctx.R6 = Loads.Word(ctx.R13 + 72);
            ctx.R4 = Loads.Word(ctx.R13 + 68);
            ctx.R5 = 0;
            Scheduler.Cycles += 4;
            goto L71;
L69:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58726046u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58726046u); }

            ctx.R0 = 1;
            {
                uint op2_518 = ctx.R4;
                uint _res_518 = ctx.R0 & op2_518;
                ctx.Z = _res_518 == 0;
            }
            if ((ctx.Z == true)) {
                Scheduler.Cycles += 4;
                goto L70;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;
            {
                uint rn_521 = ctx.R6;
                uint op2_521 = 0;
                uint _res_521 = rn_521 + op2_521;
                ctx.N = (_res_521 & 0x80000000) != 0;
                ctx.Z = _res_521 == 0;
                ctx.C = _res_521 < rn_521;
                ctx.V = ((rn_521 ^ _res_521) & (op2_521 ^ _res_521) & 0x80000000) != 0;
                ctx.R1 = _res_521;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726061u;
            Recomp.PushActiveCall(58726060u);
            Funcs.FUN_037FF0B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726060u)) return;
L70:    // FUN_0380140C
            Scheduler.Cycles += 4;
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 >> 1;
L71:    // FUN_0380140C
            Scheduler.Cycles += 4;
            {
                // Exits after index 15 or when no set bits remain. For example, mask 0x0001 makes
                // a single call at index 0.
                uint sub_525 = ctx.R5;
                uint op2_525 = 16;
                uint res_525 = sub_525 - op2_525;
                ctx.N = (res_525 & 0x80000000) != 0;
                ctx.Z = res_525 == 0;
                ctx.C = sub_525 >= op2_525;
                ctx.V = ((sub_525 ^ op2_525) & (sub_525 ^ res_525) & 0x80000000) != 0;
            }
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += 4;
                goto L72;
            }
            Scheduler.Cycles += 4;
            {
                uint sub_525 = ctx.R4;
                uint op2_525 = 0;
                uint res_525 = sub_525 - op2_525;
                ctx.N = (res_525 & 0x80000000) != 0;
                ctx.Z = res_525 == 0;
                ctx.C = sub_525 >= op2_525;
                ctx.V = ((sub_525 ^ op2_525) & (sub_525 ^ res_525) & 0x80000000) != 0;
            }
            if ((ctx.Z == false)) {
                Scheduler.Cycles += 4;
                goto L69;
            }
L72:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L73:    // FUN_0380140C
            Scheduler.Cycles += 26;
            // Unpacks the offset-16 and offset-20 words into bit fields for a ten-argument call to
            // FUN_037FEEA8. This first step stores the low halfword of the offset-20 word at
            // [R13].
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            ctx.R2 = ctx.R3 << 16;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 >> 16;
            Memory.Write32(ctx.R13, ctx.R2);
            // Since 4194303 is 2^22 − 1, this mask keeps bits 0 to 21.
            ctx.R2 = 4194303;
            Scheduler.Cycles += 4;
L74:    // FUN_0380140C
            Scheduler.Cycles += 66;
            // [R13+4] receives bits 0–21 of the offset-16 word, and [R13+8] its bits 24–30, taken
            // as (word >> 24) & 127. For example, 0x81400005 gives 5 and 1.
            ctx.R4 = ctx.R0 >> 24;
            ctx.R2 = ctx.R2 & ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            ctx.R2 = 127;
            ctx.R2 = ctx.R2 & ctx.R4;
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            // [R13+12] receives bits 22–23 of the offset-16 word. In the 0x81400005 example,
            // (0x81400005 >> 22) & 3 = 1.
            ctx.R2 = ctx.R0 >> (22)&0x3F;
            ctx.R0 = 3;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // The right, left and right shifts by 16 leave the high halfword of the offset-8 word
            // in [R13+16]. [R13+20] then takes bits 16–22 of the offset-20 word.
            ctx.R0 = ctx.R1 >> 16;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R2 = ctx.R3 >> 16;
            ctx.R0 = 127;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // R0 is built as the offset-8 word shifted left by 16, and the later right shift by 16
            // leaves its low halfword. R1 becomes the offset-12 word ANDed with the word read from
            // the fixed address 58726448.
            ctx.R0 = ctx.R1 << 16;
            ctx.R2 = Loads.Word(ctx.R13 + 72);
            ctx.R1 = Loads.Word(58726448);
            ctx.R4 = ctx.R3 >> (24)&0x3F;
            {
                uint op2_552 = ctx.R2;
                uint _res_552 = ctx.R1 & op2_552;
                ctx.R1 = _res_552;
            }
            // R2 takes bits 24–25 and R3 bits 26–27 of the offset-20 word, which completes the
            // register arguments.
            ctx.R2 = 3;
            ctx.R2 = ctx.R2 & ctx.R4;
            ctx.R4 = ctx.R3 >> (26)&0x3F;
            ctx.R3 = 3;
            {
                uint shift_553 = ctx.R0 >> (16&31);
                ctx.C = (ctx.R0 & (1 << ((16 - 1)&31))) != 0;
                ctx.R0 = shift_553;
            }
            {
                uint op2_533 = ctx.R4;
                uint _res_533 = ctx.R3 & op2_533;
                ctx.N = (_res_533 & 0x80000000) != 0;
                ctx.Z = _res_533 == 0;
                ctx.R3 = _res_533;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726175u;
            Recomp.PushActiveCall(58726174u);
            Funcs.FUN_037FEEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726174u)) return;
L75:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L76:    // FUN_0380140C
            Scheduler.Cycles += 42;
            // Builds a six-argument call to FUN_037FEF3C. [R13] takes bits 8–23 of the offset-16
            // word, via a shift left by 8 then right by 16, and [R13+4] takes its bits 0–6.
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            ctx.R3 = Loads.Word(ctx.R13 + 72);
            // For example, 0x00ABCD12 << 8 = 0xABCD1200, and >> 16 gives 0xABCD.
            ctx.R0 = ctx.R1 << 8;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 127;
            {
                uint op2_563 = ctx.R1;
                uint _res_563 = ctx.R0 & op2_563;
                ctx.R0 = _res_563;
            }
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = 127;
            // R0 and R1 take the offset-8 and offset-20 words as they are. R2 takes bits 0–6 of
            // the offset-12 word.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 80);
            {
                uint op2_565 = ctx.R3;
                uint _res_565 = ctx.R2 & op2_565;
                ctx.R2 = _res_565;
            }
            {
                // R3 ends up as bits 8–9 of the offset-12 word. For example, 0x0301 gives 3.
                uint shift_566 = ctx.R3 >> (8&31);
                ctx.C = (ctx.R3 & (1 << ((8 - 1)&31))) != 0;
                ctx.R4 = shift_566;
            }
            ctx.R3 = 3;
            {
                uint op2_538 = ctx.R4;
                uint _res_538 = ctx.R3 & op2_538;
                ctx.N = (_res_538 & 0x80000000) != 0;
                ctx.Z = _res_538 == 0;
                ctx.R3 = _res_538;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726211u;
            Recomp.PushActiveCall(58726210u);
            Funcs.FUN_037FEF3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726210u)) return;
L77:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L78:    // FUN_0380140C
            Scheduler.Cycles += 36;
            // This is the same field split as L76, with the stack and register roles swapped, for
            // FUN_037FEFB4. [R13] takes bits 0–6 of the offset-16 word, R1 takes bits 0–6 of the
            // offset-12 word, R2 takes bits 8–9 of the offset-12 word, and R3 takes bits 8–23 of
            // the offset-16 word.
            ctx.R3 = Loads.Word(ctx.R13 + 76);
            ctx.R2 = Loads.Word(ctx.R13 + 72);
            ctx.R0 = 127;
            {
                uint op2_576 = ctx.R3;
                uint _res_576 = ctx.R0 & op2_576;
                ctx.R0 = _res_576;
            }
            ctx.R1 = 127;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = ctx.R3 << 8;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            {
                uint op2_578 = ctx.R2;
                uint _res_578 = ctx.R1 & op2_578;
                ctx.R1 = _res_578;
            }
            ctx.R4 = ctx.R2 >> 8;
            ctx.R2 = 3;
            ctx.R2 = ctx.R2 & ctx.R4;
            {
                uint shift_579 = ctx.R3 >> (16&31);
                ctx.N = (shift_579 & 0x80000000) != 0;
                ctx.Z = shift_579 == 0;
                ctx.C = (ctx.R3 & (1 << ((16 - 1)&31))) != 0;
                ctx.R3 = shift_579;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726243u;
            Recomp.PushActiveCall(58726242u);
            Funcs.FUN_037FEFB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726242u)) return;
L79:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L80:    // FUN_0380140C
            Scheduler.Cycles += 8;
            // Single-argument form, passing the offset-8 word in R0 to FUN_037FF170.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726251u;
            Recomp.PushActiveCall(58726250u);
            Funcs.FUN_037FF170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726250u)) return;
L81:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L82:    // FUN_0380140C
            Scheduler.Cycles += 8;
            // Single-argument form, passing the offset-8 word in R0 to FUN_037FEE6C.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726259u;
            Recomp.PushActiveCall(58726258u);
            Funcs.FUN_037FEE6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726258u)) return;
L83:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L84:    // FUN_0380140C
            Scheduler.Cycles += 8;
            // Single-argument form, passing the offset-8 word in R0 to FUN_037FF120.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726267u;
            Recomp.PushActiveCall(58726266u);
            Funcs.FUN_037FF120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726266u)) return;
L85:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L86:    // FUN_0380140C
            Scheduler.Cycles += 20;
            // Four-argument form: record words at offsets 8 to 20 go in R0–R3 for FUN_037FEE78.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R3 = Loads.Word(ctx.R13 + 80);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726281u;
            Recomp.PushActiveCall(58726280u);
            Funcs.FUN_037FEE78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726280u)) return;
L87:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L88:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form: record words at offsets 8 and 12 go in R0 and R1 for
            // FUN_037FFC9C.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726291u;
            Recomp.PushActiveCall(58726290u);
            Funcs.FUN_037FFC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726290u)) return;
L89:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L90:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for static_1_037FFD38.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726301u;
            Recomp.PushActiveCall(58726300u);
            Funcs.static_1_037FFD38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726300u)) return;
L91:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L92:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for FUN_037FFC24.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726311u;
            Recomp.PushActiveCall(58726310u);
            Funcs.FUN_037FFC24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726310u)) return;
L93:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L94:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for FUN_038002F4.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726321u;
            Recomp.PushActiveCall(58726320u);
            Funcs.FUN_038002F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726320u)) return;
L95:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L96:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for FUN_0380034C.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726331u;
            Recomp.PushActiveCall(58726330u);
            Funcs.FUN_0380034C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726330u)) return;
L97:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L98:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Two-argument form for FUN_037FFD74.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            Scheduler.Cycles += 4;
            ctx.R14 = 58726341u;
            Recomp.PushActiveCall(58726340u);
            Funcs.FUN_037FFD74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726340u)) return;
L99:    // FUN_0380140C
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L100:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // Makes no call. The word at the fixed address 58726452 is used as a pointer, and the
            // offset-8 word is stored through it.
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = Loads.Word(58726452);
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += 4;
            {
                uint _target = ctx.R14;
                Funcs.FUN_03801804(ctx);
                Recomp.TailJump(ctx, _target, lr);
            }
            return;
L101:    // FUN_0380140C
            Scheduler.Cycles += 18;
            // The offset-8 word, kept in R4, serves as a base address for the rest of this
            // handler. FUN_037F82B0 is called with R0 = the word at 58726456, R1 = that base and
            // R2 = 4480.
            ctx.R4 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = 70;
            ctx.R0 = Loads.Word(58726456);
            {
                uint rn_587 = ctx.R4;
                uint op2_587 = 0;
                uint _res_587 = rn_587 + op2_587;
                ctx.V = ((rn_587 ^ _res_587) & (op2_587 ^ _res_587) & 0x80000000) != 0;
                ctx.R1 = _res_587;
            }
            {
                // Shifting 70 left by 6 gives 4480. C receives bit 26 of the unshifted value,
                // which is 0 for 70.
                uint shift_588 = ctx.R2 << (6&31);
                ctx.N = (shift_588 & 0x80000000) != 0;
                ctx.Z = shift_588 == 0;
                ctx.C = (ctx.R2 & (1 << ((32 - 6)&31))) != 0;
                ctx.R2 = shift_588;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726365u;
            Recomp.PushActiveCall(58726364u);
            Funcs.FUN_037F82B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726364u)) return;
L102:    // FUN_0380140C
            Scheduler.Cycles += 12;
            // After the helper returns, the word at 58726456 is reloaded and stored at the base
            // plus an offset taken from R13+48, a slot this method reads but never writes. R5
            // starts the 16-entry index.
            ctx.R1 = Loads.Word(58726456);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R5 = 0;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
L103:    // FUN_0380140C
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58726372u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58726372u); }

            {
                // Each pass passes the index in R0 to static_1_037FF164.
                uint rn_593 = ctx.R5;
                uint op2_593 = 0;
                uint _res_593 = rn_593 + op2_593;
                ctx.N = (_res_593 & 0x80000000) != 0;
                ctx.Z = _res_593 == 0;
                ctx.C = _res_593 < rn_593;
                ctx.V = ((rn_593 ^ _res_593) & (op2_593 ^ _res_593) & 0x80000000) != 0;
                ctx.R0 = _res_593;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726379u;
            Recomp.PushActiveCall(58726378u);
            Funcs.static_1_037FF164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726378u)) return;
L104:    // FUN_0380140C
            Scheduler.Cycles += 16;
            // Each result is stored at base + 4480 + 4 × index, filling 16 consecutive words from
            // base+4480 to base+4543. For example, index 3 writes base+4492. The index is
            // incremented before the compare.
            ctx.R1 = ctx.R5 << 2;
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = 70;
            ctx.R1 = ctx.R1 << 6;
            ctx.R5 = ctx.R5 + 1;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            {
                uint sub_601 = ctx.R5;
                uint op2_601 = 16;
                uint res_601 = sub_601 - op2_601;
                ctx.N = (res_601 & 0x80000000) != 0;
                ctx.C = sub_601 >= op2_601;
                ctx.V = ((sub_601 ^ op2_601) & (sub_601 ^ res_601) & 0x80000000) != 0;
            }
            // N != V after R5 − 16 means a signed less-than, so the loop runs for indexes 0 to 15
            // and exits once R5 reaches 16.
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += 4;
                goto L103;
            }
            Scheduler.Cycles += 6;
            // R0 = 0 with flags set is the only argument to static_1_037FFD5C.
            ctx.R0 = 0;
            {
                uint op2_604 = ctx.R0;
                ctx.N = (op2_604 & 0x80000000) != 0;
                ctx.Z = op2_604 == 0;
                ctx.R0 = op2_604;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 58726401u;
            Recomp.PushActiveCall(58726400u);
            Funcs.static_1_037FFD5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58726400u)) return;
L105:    // FUN_0380140C
            Scheduler.Cycles += 6;
            // The helper's result is stored at the base plus an offset read from R13+52, another
            // slot this method reads but never writes.
            ctx.R1 = Loads.Word(ctx.R13 + 52);
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            // The last handler ends by calling FUN_03801804 and then falling off the end of the
            // method, without a Recomp.TailJump step.
            Funcs.FUN_03801804(ctx);
        }
    }
}
