/*
 * Two emulated ARM9 Thumb routines that keep an ordered singly linked list of nodes hanging off an
 * owner object and fill a two-word stack record that refers to one node. FUN_020AFD10 takes the
 * owner in R0, a value in R1 and a key in R2. It walks the chain that starts at owner+44 and is
 * linked through offset 40, and either reuses the node whose key at offset 24 equals R2 or builds
 * a new node and splices it in. Either way it fills a record through FUN_020AFDCC, passes that
 * record with the saved R1 to FUN_020A4174, then passes the record to FUN_020A414C. Both routines
 * charge emulated time to Scheduler.Cycles, service due events at block starts, save registers on
 * the emulated stack, and can be re-entered mid-body through Recomp's pending-resume labels.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = owner, R1 = a value kept at [sp+0] for the FUN_020A4174 call, and R2 =
        /// key. R0 on exit is whatever FUN_020A414C leaves there.
        /// </summary>
        public static void FUN_020AFD10(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AFD10u);
            // The link register with its Thumb bit cleared, compared at exit against the popped
            // return address to see whether the return goes where the caller expects.
            uint expectedReturn = ctx.R14 & ~1u;
            // Each label here is a call-return site or branch target, so an unwound emulation can
            // continue in the middle of the body. TakePendingResume consumes the matching address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AFD20u)) goto L_020AFD20;
                if (Recomp.TakePendingResume(0x020AFD2Cu)) goto L_020AFD2C;
                if (Recomp.TakePendingResume(0x020AFD34u)) goto L_020AFD34;
                if (Recomp.TakePendingResume(0x020AFD38u)) goto L_020AFD38;
                if (Recomp.TakePendingResume(0x020AFD3Cu)) goto L_020AFD3C;
                if (Recomp.TakePendingResume(0x020AFD48u)) goto L_020AFD48;
                if (Recomp.TakePendingResume(0x020AFD56u)) goto L_020AFD56;
                if (Recomp.TakePendingResume(0x020AFD5Eu)) goto L_020AFD5E;
                if (Recomp.TakePendingResume(0x020AFD76u)) goto L_020AFD76;
                if (Recomp.TakePendingResume(0x020AFD8Au)) goto L_020AFD8A;
                if (Recomp.TakePendingResume(0x020AFDAEu)) goto L_020AFDAE;
                if (Recomp.TakePendingResume(0x020AFDB6u)) goto L_020AFDB6;
                if (Recomp.TakePendingResume(0x020AFDB8u)) goto L_020AFDB8;
                if (Recomp.TakePendingResume(0x020AFDBCu)) goto L_020AFDBC;
            }

            // The entry block's fetch cost is charged before the event check, so events see
            // current time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD00u, 8, true);
            Recomp.NoteBlock(ctx, 0x020AFD10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AFD10u);
            uint savedStackPointer = ctx.R13;
            {
                // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest
                // address. The pop at the end reads them back in the same layout.
                uint savedAddress = ctx.R13 - 24u;
                Memory.Write32(savedAddress + 0u, ctx.R3);
                Memory.Write32(savedAddress + 4u, ctx.R4);
                Memory.Write32(savedAddress + 8u, ctx.R5);
                Memory.Write32(savedAddress + 12u, ctx.R6);
                Memory.Write32(savedAddress + 16u, ctx.R7);
                Memory.Write32(savedAddress + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedAddress, 6, true);
            }
            ctx.R13 = savedStackPointer - 24u;
            // Reserves 24 bytes of locals: [sp+0] holds the R1 argument, [sp+4] a scratch word,
            // and sp+8 and sp+16 two 8-byte records that FUN_020AFDCC fills.
            ctx.R13 = ctx.R13 - 24u;
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R7;
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            ctx.R5 = ctx.R2;
            // R7 = owner, R5 = key, and R6 = owner+44, the address of the link slot the walk
            // reads. An insertion later stores the new node through R6.
            ctx.R6 = ctx.R6 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFD3Cu, true);
            goto L_020AFD3C;

        // Reached only when the current node's key is unsigned >= R5. Equal keys take the reuse
        // path below; a larger key advances to the next node.
        L_020AFD20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 2, true);
            Recomp.NoteBlock(ctx, 0x020AFD20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AFD20u);
            {
                // cmp
                uint op1 = ctx.R0;
                uint op2 = ctx.R5;
                uint result = op1 - op2;
                ctx.Z = result == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFD38u, true);
                goto L_020AFD38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 4, true);
            // R4 = sp+16 is the record for an existing node. R1 still holds that node, so
            // FUN_020AFDCC receives (record, node).
            ctx.R4 = ctx.R13 + 16;
            {
                // mov
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFDCCu, true);
            // LR gets the return address with bit 0 set for Thumb. If an unwind is in progress and
            // this site is not its resume point, the method returns at once.
            ctx.R14 = 0x020AFD2Du;
            Recomp.PushActiveCall(0x020AFD2Cu);
            Funcs.FUN_020AFDCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD2Cu)) return;

        L_020AFD2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 4, true);
            // Calls FUN_020A4174 with the saved R1 argument and the record just filled.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            {
                // mov
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AFD35u;
            Recomp.PushActiveCall(0x020AFD34u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD34u)) return;

        L_020AFD34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 2, true);
            {
                // mov
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = value;
            }
            // The reuse path skips node creation and joins the shared tail with R0 = record
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFDB8u, true);
            goto L_020AFDB8;

        L_020AFD38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 2, true);
            {
                // mov
                uint value = ctx.R1;
                ctx.R6 = value;
            }
            // R6 becomes node+40, this node's next-link slot, so the next pass reads the following
            // node and an insertion lands after this node.
            ctx.R6 = ctx.R6 + 40;

        L_020AFD3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD20u, 2, true) + CPUTiming.FetchCycles(0x020AFD40u, 1, true);
            // R6 holds a slot address. An empty slot means the end of the chain, so the walk falls
            // into insertion. Example with keys 9, 5, 2 and R5 = 4: 9 and 5 are larger, so the
            // walk advances; 2 is smaller, so a new node goes between 5 and 2. With R5 = 5 the
            // walk stops on the node with key 5 and reuses it.
            ctx.R1 = Loads.Word(ctx.R6);
            {
                // tst
                uint result = ctx.R1;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFD48u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD40u, 3, true);
                ctx.R0 = Loads.Word(ctx.R1 + 24);
                {
                    // cmp
                    uint op1 = ctx.R0;
                    uint op2 = ctx.R5;
                    // This is an unsigned comparison, and only the carry is computed because only
                    // a branch on C follows.
                    ctx.C = op1 >= op2;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFD20u, true);
                    goto L_020AFD20;
                }
            }

        // Insertion path, reached when the slot is empty or holds a node with a smaller key. R6
        // still addresses the slot to splice into.
        L_020AFD48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD40u, 7, true);
            ctx.R0 = ctx.R7;
            {
                // add
                uint op1 = ctx.R0;
                uint op2 = 140;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R0 = Loads.Word(ctx.R0);
            // The word at owner+140 is kept at [sp+4] for the node setup below.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // mov
                uint value = 44;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0u, true);
            ctx.R14 = 0x020AFD57u;
            Recomp.PushActiveCall(0x020AFD56u);
            // FUN_020A8BA0 is called with 44 in R0, and its result becomes the new node in R4.
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD56u)) return;

        L_020AFD56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD40u, 2, true);
            {
                // mov
                uint value = ctx.R0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R4 = value;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFD8Au, true);
                goto L_020AFD8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A450Cu, true);
            ctx.R14 = 0x020AFD5Fu;
            Recomp.PushActiveCall(0x020AFD5Eu);
            // FUN_020A450C receives the new node in R0.
            Funcs.FUN_020A450C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD5Eu)) return;

        L_020AFD5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD40u, 1, true) + CPUTiming.FetchCycles(0x020AFD60u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFDC0u);
            // Sets up the node: word 0 gets a constant, +32 gets 0x1000001, +36 gets zero and +24
            // gets the key. The key field is what later walks compare against.
            ctx.R0 = 0x2109E98u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFDC4u);
            ctx.R1 = 0x21A75F8u;
            Memory.Write32(ctx.R4 + 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFDC8u);
            ctx.R0 = 0x1000001u;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            {
                // mov
                uint value = ctx.R4;
                ctx.R0 = value;
            }
            {
                // add
                uint op1 = ctx.R0;
                uint op2 = 32;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Memory.Write32(ctx.R4 + 24, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AFD77u;
            Recomp.PushActiveCall(0x020AFD76u);
            // Called with R0 = node+32 and R1 = 0x21A75F8.
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD76u)) return;

        L_020AFD76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD60u, 5, true) + CPUTiming.FetchCycles(0x020AFD80u, 5, true);
            ctx.R0 = 0;
            // Clears +40 and +16. The link at +40 is set again when the node is spliced in.
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                // mov
                uint value = ctx.R4;
                ctx.R1 = value;
            }
            // node+20 gets the owner+140 word. That word plus 68 goes back to [sp+4] and into R0
            // for FUN_020ABB24, with R1 = node. The owner's own word is not updated here.
            Memory.Write32(ctx.R4 + 20, ctx.R0);
            {
                // add
                uint op1 = ctx.R0;
                uint op2 = 68;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24u, true);
            ctx.R14 = 0x020AFD8Bu;
            Recomp.PushActiveCall(0x020AFD8Au);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFD8Au)) return;

        L_020AFD8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFD80u, 11, true) + CPUTiming.FetchCycles(0x020AFDA0u, 7, true);
            // Splice step one: the new node's link takes the slot's old contents. It must be read
            // before the slot is overwritten, or the rest of the chain would be lost.
            ctx.R0 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            // The next instructions compute (key - word at owner+24) divided by 8 as a signed
            // value, rounded toward zero. The asr 2 / lsr 29 pair yields a bias of 7 for negative
            // differences and 0 otherwise. Example: a difference of -20 gives bias 7, then -13 >>
            // 3 = -2. A difference of 20 gives 20 >> 3 = 2.
            ctx.R0 = Loads.Word(ctx.R7 + 24);
            {
                // sub
                uint op1 = ctx.R5;
                uint op2 = ctx.R0;
                uint result = op1 - op2;
                ctx.R1 = result;
            }
            {
                // asr
                int value = (int)(ctx.R1);
                value >>= 2;
                ctx.R0 = (uint)value;
            }
            {
                // lsr
                uint value = ctx.R0;
                value >>= 29;
                ctx.R0 = value;
            }
            {
                // add
                uint op1 = ctx.R0;
                uint op2 = ctx.R1;
                uint result = op1 + op2;
                ctx.R0 = result;
            }
            {
                // asr
                int value = (int)(ctx.R0);
                value >>= 3;
                ctx.R0 = (uint)value;
            }
            // The quotient is stored at node+28.
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            // Increments the word at node+4.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // R5 is reused as the address of the sp+8 record, because the key is no longer needed.
            ctx.R5 = ctx.R13 + 8;
            {
                // add
                uint op1 = ctx.R0;
                uint op2 = 1;
                uint result = op1 + op2;
                ctx.R0 = result;
            }
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            {
                // mov
                uint value = ctx.R5;
                ctx.R0 = value;
            }
            {
                // mov
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = value;
            }
            // Splice step two: the slot now points to the new node, which completes the insertion.
            Memory.Write32(ctx.R6, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFDCCu, true);
            ctx.R14 = 0x020AFDAFu;
            Recomp.PushActiveCall(0x020AFDAEu);
            // Fills the sp+8 record with (record, new node).
            Funcs.FUN_020AFDCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFDAEu)) return;

        L_020AFDAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDA0u, 4, true);
            // As on the reuse path, FUN_020A4174 gets the saved argument and the record.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            {
                // mov
                uint value = ctx.R5;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AFDB7u;
            Recomp.PushActiveCall(0x020AFDB6u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFDB6u)) return;

        L_020AFDB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDA0u, 1, true);
            {
                // mov
                uint value = ctx.R5;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = value;
            }

        // Both paths meet here with R0 = record address for FUN_020A414C.
        L_020AFDB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDA0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AFDBDu;
            Recomp.PushActiveCall(0x020AFDBCu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFDBCu)) return;

        L_020AFDBC:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AFDA0u, 2, true);
            // Drops the 24 bytes of locals before popping the saved registers.
            ctx.R13 = ctx.R13 + 24u;
            uint savedTarget;
            {
                uint savedAddress = ctx.R13;
                ctx.R3 = Memory.Read32(savedAddress + 0u);
                ctx.R4 = Memory.Read32(savedAddress + 4u);
                ctx.R5 = Memory.Read32(savedAddress + 8u);
                ctx.R6 = Memory.Read32(savedAddress + 12u);
                ctx.R7 = Memory.Read32(savedAddress + 16u);
                savedTarget = Memory.Read32(savedAddress + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedAddress, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(savedTarget, (savedTarget & 1u) != 0u);
                // When the popped target differs from the caller's address, it is either a label
                // inside this method, which is entered directly, or it is handled below.
                if ((savedTarget & ~1u) != expectedReturn)
                {
                    switch (savedTarget & ~1u) {
                        case 0x020AFD20: goto L_020AFD20;
                        case 0x020AFD38: goto L_020AFD38;
                        case 0x020AFD3C: goto L_020AFD3C;
                        case 0x020AFD48: goto L_020AFD48;
                        case 0x020AFD8A: goto L_020AFD8A;
                        case 0x020AFDB8: goto L_020AFDB8;
                        default: break;
                    }
                    // The unsigned subtraction tests 0x020AFD12 <= target < 0x020AFDCC in one
                    // comparison. A target such as 0x020AFD50 gives 0x3E < 0xBA and throws,
                    // because it is inside the body but has no label. A target below the start
                    // wraps to a large value and passes.
                    if ((savedTarget & ~1u) - 0x020AFD12u < 0xBAu) throw Recomp.JumpError("FUN_020AFD10", 0x020AFDBEu, savedTarget);
                    // Any other target is treated as a jump out of this method, followed by a tail
                    // return to the caller.
                    uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, savedTarget); Recomp.TailJump(ctx, savedLr, expectedReturn);
                }
            }
            // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((savedTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Fills the 8-byte record at R0 with word 0 = 0x8020000 and word 4 = the object in R1,
        /// then returns the record address in R0.
        /// </summary>
        public static void FUN_020AFDCC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AFDCCu);
            uint expectedReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AFDE6u)) goto L_020AFDE6;
                if (Recomp.TakePendingResume(0x020AFDF8u)) goto L_020AFDF8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDC0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020AFDCCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AFDCCu);
            uint savedStackPointer = ctx.R13;
            {
                // Pushes R4 and LR as two words below SP.
                uint savedAddress = ctx.R13 - 8u;
                Memory.Write32(savedAddress + 0u, ctx.R4);
                Memory.Write32(savedAddress + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedAddress, 2, true);
            }
            ctx.R13 = savedStackPointer - 8u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFDFCu);
            ctx.R0 = 0x8020000u;
            // R4 keeps the record address for the rest of the method.
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            Memory.Write32(ctx.R4 + 0, ctx.R0);
            {
                // cmp
                uint op1 = ctx.R1;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero object leads to a call to FUN_0200DFC8 with four constant arguments before
            // continuing. A nonzero object goes straight to the bit test.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFDE6u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDC0u, 3, true) + CPUTiming.FetchCycles(0x020AFDE0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFE00u);
                ctx.R0 = 0x210A544u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFE04u);
                ctx.R1 = 0x210A52Cu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AFE08u);
                ctx.R2 = 0x210A0F9u;
                ctx.R3 = 197;
                {
                    // mov
                    uint value = ctx.R3;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R3 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
                ctx.R14 = 0x020AFDE7u;
                Recomp.PushActiveCall(0x020AFDE6u);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AFDE6u)) return;
            }

        L_020AFDE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDE0u, 5, true);
            ctx.R0 = 2;
            // Word 0 of the record is reloaded and tested against 2 << 26 = 0x08000000. When it
            // still holds 0x8020000 that bit is set, so the increment runs.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            {
                // lsl
                uint value = ctx.R0;
                int offset = 26;
                value <<= offset;
                ctx.R0 = value;
            }
            {
                // tst
                uint result = ctx.R0 & ctx.R1;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFDF8u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AFDE0u, 4, true);
                // The object is read back from the record, and its word at +4 is incremented, so a
                // count of 3 becomes 4.
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                ctx.R0 = Loads.Word(ctx.R1 + 4);
                {
                    // add
                    uint op1 = ctx.R0;
                    uint op2 = 1;
                    uint result = op1 + op2;
                    ctx.R0 = result;
                }
                Memory.Write32(ctx.R1 + 4, ctx.R0);
            }

        L_020AFDF8:
            uint savedTarget;
            // The do/while(false) lets break leave the pop block on the expected return. A goto to
            // L_020AFDF8 runs the pop again from the top.
            do
            {
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AFDE0u, 2, true);
                {
                    // mov
                    uint value = ctx.R4;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R0 = value;
                }
                {
                    uint savedAddress = ctx.R13;
                    ctx.R4 = Memory.Read32(savedAddress + 0u);
                    savedTarget = Memory.Read32(savedAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(savedAddress, 2, false);
                    ctx.R13 = ctx.R13 + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(savedTarget, (savedTarget & 1u) != 0u);
                    if ((savedTarget & ~1u) == expectedReturn) break;
                    switch (savedTarget & ~1u) {
                        case 0x020AFDE6: goto L_020AFDE6;
                        case 0x020AFDF8: goto L_020AFDF8;
                        default: break;
                    }
                    // Targets in 0x020AFDCE..0x020AFE0B with no label throw. Targets outside that
                    // range are jumps out of this method.
                    if ((savedTarget & ~1u) - 0x020AFDCEu < 0x3Eu) throw Recomp.JumpError("FUN_020AFDCC", 0x020AFDFAu, savedTarget);
                    uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, savedTarget); Recomp.TailJump(ctx, savedLr, expectedReturn);
                }
            } while (false);
            // Runs after a normal return and after the indirect-jump path, just as in
            // FUN_020AFD10.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((savedTarget & 1u) << 5), 255);
        }
    }
}
