/*
 * Dispatches on a 32-bit key read from the object that the second argument points to, using a tree
 * of signed comparisons against fixed constants; keys not in the tree return 0. R5, R6 and R7 hold
 * the first, third and fourth arguments, and R4 holds the caller's stack argument. Most handlers
 * act only when R4 is zero, and many then load a word at a key-specific offset from the pointer
 * stored 140 bytes into the first argument's object, returning FUN_020AC2EC's result on it. Other
 * handlers chain several helper calls and return 1 on success, or fall back to such a lookup. Each
 * call records its site with PushActiveCall; an entry with a pending resume jumps to the label of
 * the first address TakePendingResume accepts. The shared epilogue restores R3–R7 and returns if
 * the popped address is the entry one, otherwise it jumps to a matching label here or hands off
 * through IndirectJump and TailJump.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020AF3BC: 0x20af3bc - 0x20af618
        public static void FUN_020AF3BC(RecompContext ctx)
        {
            // Reports entry at 34272188, the decimal form of the start address 0x20AF3BC in the
            // header comment. The other large decimal constants passed to Recomp and CPUTiming are
            // guest addresses in the same way. They are block and call sites in this function,
            // callee entry points, addresses whose word reads are charged, or return addresses
            // with bit 0 set.
            Recomp.NoteEntry(34272188u);
            // The entry return address with bit 0 cleared. Bit 0 only carries the instruction-set
            // state, which the CPSR write at the end restores. The epilogue therefore compares
            // popped addresses, also masked, against this value to recognise an ordinary return to
            // the caller.
            uint r14_2 = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the prologue entirely: the stack push, the frame reservation
            // and the argument moves into R4–R7 do not run. The code after each label reads those
            // registers and the stack slots from ctx and memory as they stand, so they must
            // already hold what that code expects.
            if (Recomp.HasPendingResume)
            {
                // Each candidate address is paired with the label of the block at that address,
                // and the first one TakePendingResume accepts decides where execution continues.
                // The list holds call return sites, such as 34272360 after the FUN_020AEF28 call,
                // as well as plain branch targets such as 34272292.
                if (Recomp.TakePendingResume(34272216u))
                    goto L_0xAFCB_entry;
                if (Recomp.TakePendingResume(34272226u))
                    goto L_0xAFCE;
                if (Recomp.TakePendingResume(34272236u))
                    goto L_0xAFDF;
                if (Recomp.TakePendingResume(34272254u))
                    goto L_0xAFEE;
                if (Recomp.TakePendingResume(34272256u))
                    goto L_0xAFF0;
                if (Recomp.TakePendingResume(34272258u))
                    goto L_0xAFF4;
                if (Recomp.TakePendingResume(34272282u))
                    goto L_0xB007;
                if (Recomp.TakePendingResume(34272288u))
                    goto L_0xB01D;
                if (Recomp.TakePendingResume(34272290u))
                    goto L_0xB02E;
                if (Recomp.TakePendingResume(34272292u))
                    goto L_0xB03E;
                if (Recomp.TakePendingResume(34272302u))
                    goto L_0xB057;
                if (Recomp.TakePendingResume(34272312u))
                    goto L_0xB06F;
                if (Recomp.TakePendingResume(34272314u))
                    goto L_0xB073;
                if (Recomp.TakePendingResume(34272322u))
                    goto L_0xB08A;
                if (Recomp.TakePendingResume(34272338u))
                    goto L_0xB0B7;
                if (Recomp.TakePendingResume(34272346u))
                    goto L_0xB0C4;
                if (Recomp.TakePendingResume(34272348u))
                    goto L_0xB0C8;
                if (Recomp.TakePendingResume(34272360u))
                    goto L_0xB0EE;
                if (Recomp.TakePendingResume(34272370u))
                    goto L_0xB0FE;
                if (Recomp.TakePendingResume(34272386u))
                    goto L_0xB123;
                if (Recomp.TakePendingResume(34272388u))
                    goto L_0xB126;
                if (Recomp.TakePendingResume(34272390u))
                    goto L_0xB13C;
                if (Recomp.TakePendingResume(34272406u))
                    goto L_0xB160;
                if (Recomp.TakePendingResume(34272424u))
                    goto L_0xB188;
                if (Recomp.TakePendingResume(34272432u))
                    goto L_0xB194;
                if (Recomp.TakePendingResume(34272440u))
                    goto L_0xB1A0;
                if (Recomp.TakePendingResume(34272446u))
                    goto L_0xB1B2;
                if (Recomp.TakePendingResume(34272454u))
                    goto L_0xB1C8;
                if (Recomp.TakePendingResume(34272462u))
                    goto L_0xB1DA;
                if (Recomp.TakePendingResume(34272478u))
                    goto L_0xB21A;
                if (Recomp.TakePendingResume(34272484u))
                    goto L_0xB248;
                if (Recomp.TakePendingResume(34272500u))
                    goto L_0xB26C;
                if (Recomp.TakePendingResume(34272514u))
                    goto L_0xB29E;
                if (Recomp.TakePendingResume(34272516u))
                    goto L_0xB2A4;
                if (Recomp.TakePendingResume(34272518u))
                    goto L_0xB2AA;
                if (Recomp.TakePendingResume(34272524u))
                    goto L_0xB2BA;
                if (Recomp.TakePendingResume(34272538u))
                    goto L_0xB2E8;
                if (Recomp.TakePendingResume(34272540u))
                    goto L_0xB2F0;
                if (Recomp.TakePendingResume(34272560u))
                    goto L_0xB310;
                if (Recomp.TakePendingResume(34272564u))
                    goto L_0xB318;
                if (Recomp.TakePendingResume(34272566u))
                    goto L_0xB320;
                if (Recomp.TakePendingResume(34272578u))
                    goto L_0xB352;
                if (Recomp.TakePendingResume(34272588u))
                    goto L_0xB36C;
                if (Recomp.TakePendingResume(34272600u))
                    goto L_0xB390;
                if (Recomp.TakePendingResume(34272602u))
                    goto L_0xB398;
                if (Recomp.TakePendingResume(34272604u))
                    goto L_0xB39E;
                if (Recomp.TakePendingResume(34272610u))
                    goto L_0xB3AC;
                if (Recomp.TakePendingResume(34272624u))
                    goto L_0xB3D6;
                if (Recomp.TakePendingResume(34272626u))
                    goto L_0xB3DA;
                if (Recomp.TakePendingResume(34272632u))
                    goto L_0xB3E8;
                if (Recomp.TakePendingResume(34272636u))
                    goto L_0xB3F4;
                if (Recomp.TakePendingResume(34272644u))
                    goto L_0xB41A;
                if (Recomp.TakePendingResume(34272660u))
                    goto L_0xB460;
                if (Recomp.TakePendingResume(34272664u))
                    goto L_0xB470;
                if (Recomp.TakePendingResume(34272668u))
                    goto L_0xB474;
                if (Recomp.TakePendingResume(34272684u))
                    goto L_0xB4D4;
                if (Recomp.TakePendingResume(34272686u))
                    goto L_0xB4D8;
                if (Recomp.TakePendingResume(34272692u))
                    goto L_0xB4E4;
                if (Recomp.TakePendingResume(34272706u))
                    goto L_0xB520;
                if (Recomp.TakePendingResume(34272708u))
                    goto L_0xB524;
                if (Recomp.TakePendingResume(34272714u))
                    goto L_0xB530;
                if (Recomp.TakePendingResume(34272728u))
                    goto L_0xB56C;
                if (Recomp.TakePendingResume(34272730u))
                    goto L_0xB570;
                if (Recomp.TakePendingResume(34272736u))
                    goto L_0xB57C;
                if (Recomp.TakePendingResume(34272750u))
                    goto L_0xB5B8;
                if (Recomp.TakePendingResume(34272752u))
                    goto L_0xB5BC;
                if (Recomp.TakePendingResume(34272758u))
                    goto L_0xB5C8;
                if (Recomp.TakePendingResume(34272774u))
                    goto L_0xB604;
                if (Recomp.TakePendingResume(34272776u))
                    goto L_0xB608;
                if (Recomp.TakePendingResume(34272782u))
                    goto L_0xB614;
                if (Recomp.TakePendingResume(34272798u))
                    goto L_0xB650;
                if (Recomp.TakePendingResume(34272800u))
                    goto L_0xB654;
                // The last candidates are the epilogue entries: 34272800 sets the return value to
                // 0, and 34272802 restores registers and returns R0 as it stands. When no
                // candidate is accepted, control falls through to the ordinary entry path below
                // even though a resume was pending.
                if (Recomp.TakePendingResume(34272802u))
                    goto L_0xB658;
            }

            // FetchCycles takes a base address and an instruction count, so a block whose
            // instructions span two bases, here 34272160 and 34272192, adds one term per base.
            // Every later block is charged the same way, and each taken branch also adds
            // JumpCycles for its target.
            Scheduler.Cycles += CPUTiming.FetchCycles(34272160u, 2, true) + CPUTiming.FetchCycles(34272192u, 10, true);
            Recomp.NoteBlock(ctx, 34272188u);
            // This is the only comparison against Scheduler.NextEvent in this function. Pending
            // events are handled once per entry, after NoteBlock has recorded the block, and not
            // again in the later blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34272188u);
            // Push of R3–R7 and R14: the six words go into the 24 bytes below the entry stack
            // pointer, lowest register at the lowest address. The epilogue reads them back from
            // the same offsets in the same order.
            uint r13_8 = ctx.R13;
            uint sp = r13_8 - 24u;
            Memory.Write32(sp + 0, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            // The amount SequentialSaving returns for a six-word sequential store starting at sp
            // is subtracted from the running cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            // The first assignment completes the push, and the second reserves a 24-byte local
            // area, leaving SP 48 bytes below its entry value. In the local area, sp+0 and sp+4
            // carry stack arguments for callees, sp+8 keeps the second argument, and sp+12 parks a
            // call result. sp+16 is an address handed to helper calls, and sp+24 to sp+47 hold the
            // pushed registers.
            ctx.R13 = r13_8 - 24;
            ctx.R13 = ctx.R13 - 24u;
            // The third and fourth arguments move to R6 and R7 because R0–R3 are rewritten below
            // as comparison constants and call arguments. R2 holds the second argument only long
            // enough to read the key through it.
            ctx.R6 = ctx.R2;
            ctx.R2 = ctx.R1;
            ctx.R7 = ctx.R3;
            // The key is the first word of the object the second argument points to. Every
            // comparison in the tree tests R3, and no block on the tree's paths writes R3 before
            // its handler is reached.
            ctx.R3 = Loads.Word(ctx.R2);
            // Charges the cycle cost of a word read at 34272808, and the next line assigns the
            // value that read would yield directly. Each later comparison constant is set up with
            // the same pair of steps.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272808u);
            ctx.R2 = 0x8000400u;
            // R5 keeps the first argument for the rest of the function. It is passed on as R0 to
            // FUN_020AF290, FUN_020B0008 and FUN_020AFCAC, and is the base for the pointer stored
            // at offset 140.
            ctx.R5 = ctx.R0;
            // The second argument is saved at sp+8 because R1 is overwritten by later comparisons
            // and calls. Handlers reload it to reach the word at offset 4 of that object, and one
            // path rereads the key through it.
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            // sp+48 is the first word above the pushed registers, that is, the caller's first
            // stack argument. R4 acts as a gate: most handlers do their work only when it is zero
            // and otherwise return 0.
            ctx.R4 = Loads.Word(ctx.R13 + 48u);
            {
                // This is a signed compare of the key against 0x8000400. Only N, Z and V are
                // written because the branches after it test only those: greater means Z clear
                // with N equal to V, and less means N differs from V. For a key of 0x8004000 the
                // difference is 0x3C00, so N, Z and V are all clear and the greater branch is
                // taken.
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R2;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            // This is the root of the tree. Keys above 0x8000400 go to the subtree split at
            // 0x8010000, keys below go to the subtree split at 0x8000010, and 0x8000400 itself
            // goes to its handler. Because the tests are signed, a key with bit 31 set, such as
            // 0x90000000, counts as negative. It goes left at each split until it misses the last
            // match and returns 0.
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272292u, true); goto L_0xB03E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272192u, 1, true);
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272216u, true); goto L_0xAFCB_entry;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272192u, 1, true);
            // Only a key equal to 0x8000400 reaches this jump to the handler at L_0xB524.
            Scheduler.Cycles += CPUTiming.JumpCycles(34272708u, true); goto L_0xB524;
        // Left subtree, reached only with keys below 0x8000400. R0 receives the comparison
        // constant, and later blocks derive further constants from it, so R0 still holds 0x8000010
        // both when the greater branch is taken and when an exact match reaches L_0xB2F0.
        L_0xAFCB_entry:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272192u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272812u);
            ctx.R0 = 0x8000010u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272258u, true); goto L_0xAFF4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272192u, 1, true);
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272226u, true); goto L_0xAFCE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272540u, true); goto L_0xB2F0;
        // Keys below 0x8000010. An exact 0x1000008 goes to the handler at L_0xB4D8, anything
        // smaller returns 0, and larger keys continue to the 0x5000004 checks.
        L_0xAFCE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272816u);
            ctx.R0 = 0x1000008u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272236u, true); goto L_0xAFDF;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 1, true);
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272254u, true); goto L_0xAFEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Keys strictly between 0x1000008 and 0x8000010. The tests accept exactly 0x5000002 and
        // 0x5000004, both routed to the same handler as 0x1000008, and everything else returns 0.
        // For example, 0x5000003 is not above 0x5000004, not at or below 0x5000002, and not equal
        // to 0x5000004, so it ends at the return-0 block.
        L_0xAFDF:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272820u);
            ctx.R0 = 0x5000004u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272256u, true); goto L_0xAFF0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 3, true);
            // R1 becomes 0x5000004 minus 2, that is 0x5000002, while R0 keeps 0x5000004 for the
            // final equality test.
            ctx.R1 = ctx.R0 - 2u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R1;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272256u, true); goto L_0xAFF0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 1, true);
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272254u, true); goto L_0xAFEE;
            }
            // Only 0x5000003 and 0x5000004 can remain here. The equality test keeps 0x5000004,
            // which falls through into the shared jump to L_0xB4D8.
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 2, true);
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272256u, true); goto L_0xAFF0;
            }
        // Shared jump for 0x1000008, 0x5000002 and 0x5000004 to their handler.
        L_0xAFEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272224u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272686u, true); goto L_0xB4D8;
        // Shared exit for keys that miss in this part of the tree; it goes to the block that sets
        // R0 to 0.
        L_0xAFF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Keys between 0x8000010 and 0x8000400. R1 = 0x8000010 + 0xF0 = 0x8000100 splits this
        // range. The second test repeats the addition, and since greater keys have already
        // branched away, its greater-or-equal condition holds only for 0x8000100 exactly.
        L_0xAFF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xF0u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R1;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272282u, true); goto L_0xB007;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xF0u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R1;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272288u, true); goto L_0xB01D;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 3, true);
            // R0 = 0x8000010 + 0x30 = 0x8000040, matched exactly. Other keys between 0x8000010 and
            // 0x8000100 return 0.
            ctx.R0 = ctx.R0 + 0x30u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272518u, true); goto L_0xB2AA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Keys above 0x8000100 but below 0x8000400. Only 0x8000200 is accepted, falling through
        // into the jump it shares with 0x8000100, and any other key returns 0.
        L_0xB007:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272256u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272824u);
            ctx.R0 = 0x8000200u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272290u, true); goto L_0xB02E;
            }
        // Shared jump for 0x8000100 and 0x8000200 to the handler at L_0xB570.
        L_0xB01D:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272730u, true); goto L_0xB570;
        L_0xB02E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Right subtree, keys above 0x8000400, split at 0x8010000, and an exact match goes to the
        // handler at L_0xB608. The constant goes into R2, so R0 and R1 still hold the first and
        // second arguments here.
        L_0xB03E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272828u);
            ctx.R2 = 0x8010000u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R2;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272322u, true); goto L_0xB08A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272302u, true); goto L_0xB057;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272776u, true); goto L_0xB608;
        // Keys between 0x8000400 and 0x8010000. 0x8001000 goes to L_0xB5BC, keys above it continue
        // to the 0x8004000 test, and keys below it return 0. R0 is overwritten with the constant
        // on this path.
        L_0xB057:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272832u);
            ctx.R0 = 0x8001000u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272314u, true); goto L_0xB073;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272312u, true); goto L_0xB06F;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272752u, true); goto L_0xB5BC;
        L_0xB06F:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Only 0x8004000 is accepted, going to L_0xB0C8. R1 still holds the second argument on
        // this path, since every comparison before here used R0 or R2.
        L_0xB073:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272288u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272836u);
            ctx.R0 = 0x8004000u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272348u, true); goto L_0xB0C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Keys above 0x8010000. The constants on this path go into R2, so R0 and R1 keep the first
        // and second arguments. 0xA000080 matches the greater-or-equal test, since greater keys
        // have already branched away. After 96 is subtracted to give 0xA000020, that key matches
        // too, and both go to L_0xB13C.
        L_0xB08A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272840u);
            ctx.R2 = 0xA000080u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R2;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272338u, true); goto L_0xB0B7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 1, true);
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272390u, true); goto L_0xB13C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 3, true);
            ctx.R2 = ctx.R2 - 96u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R2;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272390u, true); goto L_0xB13C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Keys above 0xA000080: only 0xA008000 is accepted. It reaches L_0xB3DA with R0 and R1
        // still equal to the first and second arguments.
        L_0xB0B7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272844u);
            ctx.R2 = 0xA008000u;
            {
                uint _cmp_lhs = ctx.R3;
                uint _cmp_rhs = ctx.R2;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272346u, true); goto L_0xB0C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272626u, true); goto L_0xB3DA;
        // A key above 0xA000080 other than 0xA008000 returns 0.
        L_0xB0C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Handler for 0x8004000. It calls FUN_020AEF28 first, and the gate on R4 is applied only
        // after that call returns zero.
        L_0xB0C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272320u, 2, true) + CPUTiming.FetchCycles(34272352u, 4, true);
            // R1 still holds the second argument on the path from the tree, so R0 becomes the word
            // at offset 4 of that object. R1 and R2 then carry the third and fourth arguments.
            ctx.R0 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R1 = ctx.R6;
            {
                // This copy of R7 into R2 is done as an add of zero so the flags match the
                // emulated instruction. N and Z follow the value, while C and V always end up
                // false, because the sum never falls below R7 and its sign never changes. For R7 =
                // 0x80000000, N is set and Z, C and V are clear. The same pattern recurs before
                // the other calls below.
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            // Every call site follows this pattern. It charges the jump to the callee's entry,
            // sets R14 to the site with bit 0 set (34272361 is 34272360 plus 1), and brackets the
            // call with PushActiveCall and PopActiveCall on the site address. If the runtime is
            // unwinding afterwards, execution continues at the next label only when TryResumeAt
            // accepts the same site; otherwise the function returns at once without running its
            // epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(34271016u, true); ctx.R14 = 34272361u; /* SSM caller: FUN_020AEF28 */
            Recomp.PushActiveCall(34272360u);
            Funcs.FUN_020AEF28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272360u))
                return;
        // A nonzero result from FUN_020AEF28 makes the function return 1. A zero result returns 0
        // when R4 is nonzero; with R4 zero it falls back to the lookup at offset 140.
        L_0xB0EE: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272352u, 2, true);
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272388u, true); goto L_0xB126;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272352u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272370u, true); goto L_0xB0FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272352u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // R5 is advanced by 140 to the address of a stored pointer, and R0 is loaded from that
        // pointer plus 140. FUN_020AC2EC receives that word with the third argument in R1 and the
        // fourth in R2. The ten lookups in this function use offsets 84 to 156 in steps of 8, each
        // for one key group, and R5's change is undone by the epilogue's pop.
        L_0xB0FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272352u, 7, true) + CPUTiming.FetchCycles(34272384u, 1, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 + 140u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272387u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272386u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272386u))
                return;
        // The jump goes to L_0xB658 rather than L_0xB654, so FUN_020AC2EC's R0 becomes this
        // function's return value unchanged. Every lookup block ends the same way.
        L_0xB123: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272384u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Nonzero FUN_020AEF28 result: the function returns 1.
        L_0xB126:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272384u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272664u, true); goto L_0xB470;
        // Handler for 0xA000020 and 0xA000080. The object's word at offset 4 is used as a pointer,
        // and the word at offset 24 of what it points to decides the path. Zero skips straight to
        // the 0xA000020 check at L_0xB248, and nonzero runs the helper sequence below.
        // FUN_020A4554 is called with sp+16 in R0 and that nonzero word still in R1.
        L_0xB13C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272384u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R1 = Loads.Word(ctx.R0 + 24u);
            {
                uint _cmp_lhs = ctx.R1;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272484u, true); goto L_0xB248;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272384u, 3, true);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227540u, true); ctx.R14 = 34272407u; /* SSM caller: FUN_020A4554 */
            Recomp.PushActiveCall(34272406u);
            Funcs.FUN_020A4554(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272406u))
                return;
        // FUN_020AF290 receives the first argument, sp+16, the third and the fourth arguments in
        // R0–R3. It also receives two stack words: R4 at sp+0 and zero at sp+4.
        L_0xB160: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272384u, 5, true) + CPUTiming.FetchCycles(34272416u, 4, true);
            Memory.Write32(ctx.R13 + 0, ctx.R4);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R13 + 16u;
            ctx.R2 = ctx.R6;
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R3 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34271888u, true); ctx.R14 = 34272425u; /* SSM caller: FUN_020AF290 */
            Recomp.PushActiveCall(34272424u);
            Funcs.FUN_020AF290(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272424u))
                return;
        // FUN_020AF290's result is parked at sp+12 because FUN_020A414C is called next with sp+16
        // in R0. The same address was given to FUN_020A4554 before and to FUN_020AF290 between
        // them. The saved result is reloaded afterwards for the test.
        L_0xB188: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 4, true);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true); ctx.R14 = 34272433u; /* SSM caller: FUN_020A414C */
            Recomp.PushActiveCall(34272432u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272432u))
                return;
        // A nonzero saved result returns 1. A zero result returns 0 if R4 is nonzero, and
        // otherwise continues at L_0xB1B2.
        L_0xB194: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272440u, true); goto L_0xB1A0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272664u, true); goto L_0xB470;
        L_0xB1A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272446u, true); goto L_0xB1B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // With R4 zero, FUN_020B0008 is called twice before FUN_020AFCAC. The first call gets the
        // first argument and the second argument reloaded from sp+8, and the second call gets the
        // first and third arguments.
        L_0xB1B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272416u, 1, true) + CPUTiming.FetchCycles(34272448u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            {
                uint _add_lhs = ctx.R5;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R0 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true); ctx.R14 = 34272455u; /* SSM caller: FUN_020B0008 */
            Recomp.PushActiveCall(34272454u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272454u))
                return;
        L_0xB1C8: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272448u, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint _add_lhs = ctx.R6;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R1 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true); ctx.R14 = 34272463u; /* SSM caller: FUN_020B0008 */
            Recomp.PushActiveCall(34272462u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272462u))
                return;
        // FUN_020AFCAC receives the first argument in R0, the word at offset 4 of the second
        // argument's object in R1, 7 in R2 and 2 in R3. The fourth argument goes in as the stack
        // word at sp+0. The move of 2 leaves N and Z clear, and the add of zero before it clears C
        // and V.
        L_0xB1DA: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272448u, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            {
                uint _add_lhs = ctx.R5;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R0 = _add_result;
            }
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R2 = 0x7u;
            {
                uint _mov_result = 0x2u;
                ctx.N = (int)_mov_result < 0;
                ctx.Z = _mov_result == 0;
                ctx.R3 = _mov_result;
            }
            Memory.Write32(ctx.R13 + 0, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476u, true); ctx.R14 = 34272479u; /* SSM caller: FUN_020AFCAC */
            Recomp.PushActiveCall(34272478u);
            Funcs.FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272478u))
                return;
        // A nonzero FUN_020AFCAC result returns 1. A zero result goes on to L_0xB248, the same
        // block reached when the word at offset 24 was zero.
        L_0xB21A: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272448u, 1, true) + CPUTiming.FetchCycles(34272480u, 1, true);
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272484u, true); goto L_0xB248;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272480u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272664u, true); goto L_0xB470;
        // The key is read again through the pointer at sp+8, because R3 no longer holds it on
        // every path in: it is set to the fourth argument or to 2 before calls. Only 0xA000020
        // continues, and only with R4 zero, to the lookup at offset 84. 0xA000080 and any other
        // value return 0.
        L_0xB248:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272480u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272848u);
            ctx.R0 = 0xA000020u;
            {
                uint _cmp_lhs = ctx.R1;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272516u, true); goto L_0xB2A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272480u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272500u, true); goto L_0xB26C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272480u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Lookup at offset 84 for key 0xA000020, the same steps as at L_0xB0FE. Its return site is
        // 34272514.
        L_0xB26C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272480u, 6, true) + CPUTiming.FetchCycles(34272512u, 1, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 84u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272515u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272514u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272514u))
                return;
        L_0xB29E: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // The key reread through sp+8 is not 0xA000020, so the function returns 0.
        L_0xB2A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Handler for 0x8000040: with R4 zero it does the lookup at offset 92, and otherwise it
        // returns 0.
        L_0xB2AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272524u, true); goto L_0xB2BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-92 lookup. Here the second word is loaded by a direct offset from the stored
        // pointer rather than by a separate add, and it yields the same value either way.
        L_0xB2BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 7, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 92u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272539u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272538u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272538u))
                return;
        L_0xB2E8: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x8000010. R0 still holds 0x8000010, and shifting it left by 22 drops bit 27
        // and moves bit 4 to bit 26, giving 0x4000000. That bit is tested in the first word of the
        // third argument's object. Clear goes to L_0xB39E, and set continues with that first word
        // in R1.
        L_0xB2F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272512u, 2, true) + CPUTiming.FetchCycles(34272544u, 2, true);
            ctx.R1 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 << 22;
            {
                uint _tst_result = ctx.R0 & ctx.R1;
                ctx.Z = _tst_result == 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272604u, true); goto L_0xB39E;
            }
            // With the bit set, the same first word decides how R4 is obtained. If it equals
            // 0x5000004, R4 is FUN_020189D8's result on the word at offset 4 of the third
            // argument's object; otherwise R4 is that word itself. The caller's stack argument in
            // R4 is discarded on this path.
            Scheduler.Cycles += CPUTiming.FetchCycles(34272544u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34272820u);
            ctx.R0 = 0x5000004u;
            {
                uint _cmp_lhs = ctx.R1;
                uint _cmp_rhs = ctx.R0;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272564u, true); goto L_0xB318;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272544u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false); ctx.R14 = 34272561u; /* SSM caller: FUN_020189D8 */
            Recomp.PushActiveCall(34272560u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272560u))
                return;
        L_0xB310: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272544u, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34272566u, true); goto L_0xB320;
        L_0xB318:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272544u, 1, true);
            ctx.R4 = Loads.Word(ctx.R6 + 4u);
        // Both ways of setting R4 rejoin here. R6 becomes the pointer at offset 4 of the second
        // argument's object, and R5 becomes the word at offset 20 of that pointee. FUN_0200DFB8 is
        // then called with R4, and from here on R5 and R6 no longer hold the first and third
        // arguments.
        L_0xB320:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272544u, 5, true) + CPUTiming.FetchCycles(34272576u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R6 = Loads.Word(ctx.R0 + 4u);
            {
                uint _add_lhs = ctx.R4;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R0 = _add_result;
            }
            ctx.R5 = Loads.Word(ctx.R6 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33611704u, true); ctx.R14 = 34272579u; /* SSM caller: FUN_0200DFB8 */
            Recomp.PushActiveCall(34272578u);
            Funcs.FUN_0200DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272578u))
                return;
        // If FUN_0200DFB8's result is at least R5 in signed order, the function returns 0.
        // Otherwise R4's sign is checked before it is used as an index, so a non-negative R4 goes
        // straight to L_0xB36C.
        L_0xB352: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 2, true);
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = ctx.R5;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272602u, true); goto L_0xB398;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272588u, true); goto L_0xB36C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 1, true);
            // A negative R4 becomes R5 + R4 with wrapping. For example, R5 = 10 and R4 =
            // 0xFFFFFFFD (-3) give 7.
            ctx.R4 = ctx.R5 + ctx.R4;
        // Reads the byte at R6 + R4 + 0x1C, sign-extends it into R1, and calls FUN_020A89F4 with
        // the fourth argument in R0 and the sum R6 + R4 in R2. For example, R6 = 0x2100000 and R4
        // = 7 read the byte at 0x2100023, and a stored 0xFF arrives as 0xFFFFFFFF.
        L_0xB36C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 6, true);
            ctx.R2 = ctx.R6 + ctx.R4;
            ctx.R1 = 0x1Cu;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R0 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34245108u, true); ctx.R14 = 34272601u; /* SSM caller: FUN_020A89F4 */
            Recomp.PushActiveCall(34272600u);
            Funcs.FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272600u))
                return;
        // Whatever FUN_020A89F4 returns, this path ends at L_0xB470 and the function returns 1.
        L_0xB390: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272664u, true); goto L_0xB470;
        L_0xB398:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // The bit was clear in the third argument's first word. With R4 zero this goes to the
        // lookup at offset 100, and otherwise returns 0.
        L_0xB39E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272576u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272610u, true); goto L_0xB3AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-100 lookup, the only one reached from the 0x8000010 handler.
        L_0xB3AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 7, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 100u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272625u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272624u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272624u))
                return;
        L_0xB3D6: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0xA008000. With R4 zero it runs the same FUN_020B0008, FUN_020B0008 and
        // FUN_020AFCAC sequence as the tail of the 0xA000020/0xA000080 handler, without the
        // FUN_020AF290 step.
        L_0xB3DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272632u, true); goto L_0xB3E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // FUN_020B0008 is called with R0 and R1 as they arrived here. On the path from the tree
        // those are still the first and second arguments, because every comparison on the way used
        // R2.
        L_0xB3E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true); ctx.R14 = 34272637u; /* SSM caller: FUN_020B0008 */
            Recomp.PushActiveCall(34272636u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272636u))
                return;
        L_0xB3F4: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272608u, 2, true) + CPUTiming.FetchCycles(34272640u, 2, true);
            ctx.R0 = ctx.R5;
            {
                uint _add_lhs = ctx.R6;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R1 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true); ctx.R14 = 34272645u; /* SSM caller: FUN_020B0008 */
            Recomp.PushActiveCall(34272644u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272644u))
                return;
        // Same FUN_020AFCAC call as after L_0xB1DA. A zero result leads to the lookup at offset
        // 148, and a nonzero result falls through to L_0xB470 and returns 1.
        L_0xB41A: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272640u, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            {
                uint _add_lhs = ctx.R5;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R0 = _add_result;
            }
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R2 = 0x7u;
            {
                uint _mov_result = 0x2u;
                ctx.N = (int)_mov_result < 0;
                ctx.Z = _mov_result == 0;
                ctx.R3 = _mov_result;
            }
            Memory.Write32(ctx.R13 + 0, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476u, true); ctx.R14 = 34272661u; /* SSM caller: FUN_020AFCAC */
            Recomp.PushActiveCall(34272660u);
            Funcs.FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272660u))
                return;
        L_0xB460: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272640u, 2, true);
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272668u, true); goto L_0xB474;
            }
        // Return 1, shared by every handler that reports success without a lookup. The move also
        // leaves N and Z clear.
        L_0xB470:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272640u, 2, true);
            {
                uint _mov_result = 0x1u;
                ctx.N = (int)_mov_result < 0;
                ctx.Z = _mov_result == 0;
                ctx.R0 = _mov_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Offset-148 lookup, the fallback for 0xA008000 when FUN_020AFCAC returns zero.
        L_0xB474:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272640u, 2, true) + CPUTiming.FetchCycles(34272672u, 6, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272685u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272684u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272684u))
                return;
        L_0xB4D4: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272672u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x1000008, 0x5000002 and 0x5000004: with R4 zero it does the lookup at
        // offset 108, and otherwise returns 0.
        L_0xB4D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272672u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272692u, true); goto L_0xB4E4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272672u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-108 lookup, ending at L_0xB658 with FUN_020AC2EC's result.
        L_0xB4E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272672u, 6, true) + CPUTiming.FetchCycles(34272704u, 1, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 108u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272707u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272706u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272706u))
                return;
        L_0xB520: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x8000400, entered from the root on an exact match: the lookup at offset 116
        // runs only when R4 is zero.
        L_0xB524:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272714u, true); goto L_0xB530;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-116 lookup with return site 34272728.
        L_0xB530:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 7, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 116u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272729u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272728u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272728u))
                return;
        L_0xB56C: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x8000100 and 0x8000200: the lookup at offset 124 runs only when R4 is zero.
        L_0xB570:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272736u, true); goto L_0xB57C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272704u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-124 lookup with return site 34272750.
        L_0xB57C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272736u, 7, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 124u);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272751u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272750u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272750u))
                return;
        L_0xB5B8: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272736u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x8001000: the lookup at offset 132 runs only when R4 is zero.
        L_0xB5BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272736u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272758u, true); goto L_0xB5C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272736u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-132 lookup. The offset is added in a separate step before the load, which reads
        // the same word a direct offset load would.
        L_0xB5C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272736u, 5, true) + CPUTiming.FetchCycles(34272768u, 3, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272775u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272774u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272774u))
                return;
        L_0xB604: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272768u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Handler for 0x8010000, entered on an exact match at the right subtree's split: the
        // lookup at offset 156 runs only when R4 is zero.
        L_0xB608:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272768u, 2, true);
            {
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = ((int)(_cmp_lhs ^ _cmp_rhs) & (int)(_cmp_lhs ^ _cmp_result)) < 0;
            }
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272782u, true); goto L_0xB614;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272768u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272800u, true); goto L_0xB654;
        // Offset-156 lookup, the highest offset used from the stored pointer.
        L_0xB614:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272768u, 8, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 + 156u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _add_lhs = ctx.R7;
                uint _add_rhs = 0u;
                uint _add_result = _add_lhs + _add_rhs;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = _add_result < _add_lhs;
                ctx.V = (((int)(_add_lhs ^ _add_result) & (int)(_add_rhs ^ _add_result)) < 0);
                ctx.R2 = _add_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true); ctx.R14 = 34272799u; /* SSM caller: FUN_020AC2EC */
            Recomp.PushActiveCall(34272798u);
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34272798u))
                return;
        L_0xB650: // return to site
            Scheduler.Cycles += CPUTiming.FetchCycles(34272768u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34272802u, true); goto L_0xB658;
        // Return 0. Every key missing from the tree, every handler refused because R4 is nonzero,
        // and the failed checks of the 0x8000010 and 0xA000020/0xA000080 paths end here. The move
        // leaves N clear and Z set.
        L_0xB654:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272800u, 1, true);
            {
                uint _mov_result = 0x0u;
                ctx.N = (int)_mov_result < 0;
                ctx.Z = _mov_result == 0;
                ctx.R0 = _mov_result;
            }
        // Epilogue, entered with R0 holding the return value.
        L_0xB658:
            uint _r14_2;
            // For a normal return the loop body runs once. It is entered again only when a popped
            // address sends control back to a label here and that path reaches this epilogue
            // again.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34272800u, 2, true);
                // Releases the 24-byte local area, then pops R3–R7 and the return address from the
                // next 24 bytes. The second adjustment leaves R13 at its entry value.
                ctx.R13 = ctx.R13 + 24u;
                var _ma_r13 = ctx.R13;
                uint _ma_base = _ma_r13;
                ctx.R3 = Memory.Read32(_ma_base + 0);
                ctx.R4 = Memory.Read32(_ma_base + 4);
                ctx.R5 = Memory.Read32(_ma_base + 8);
                ctx.R6 = Memory.Read32(_ma_base + 12);
                ctx.R7 = Memory.Read32(_ma_base + 16);
                _r14_2 = Memory.Read32(_ma_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ma_base, 6, false);
                ctx.R13 = _ma_r13 + 24;
                // JumpCycles receives the popped address and whether its bit 0 is set, the same
                // bit that selects the instruction set in the CPSR write after the loop.
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_2, (_r14_2 & 1u) != 0);
                // Normal return: the popped address with bit 0 cleared equals the entry return
                // address. For example, an entry R14 of 0x2001235 gives 0x2001234 for the saved
                // entry value, and a popped 0x2001235 matches.
                if ((_r14_2 & ~1u) == r14_2)
                    break;
                // Any other address is searched among this function's block starts through nested
                // range checks, and a match jumps to that label and runs the code from there.
                // Since bit 0 is cleared here, only even values can match.
                uint _v = _r14_2 & ~1u;
                if (_v <= 34272524u)
                {
                    if (_v <= 34272338u)
                    {
                        if (_v <= 34272282u)
                        {
                            if (_v <= 34272226u)
                            {
                                switch (_v)
                                {
                                    case 34272216u: goto L_0xAFCB_entry;
                                    case 34272226u: goto L_0xAFCE;
                                }
                            }
                            else
                            {
                                switch (_v)
                                {
                                    case 34272236u: goto L_0xAFDF;
                                    case 34272254u: goto L_0xAFEE;
                                    case 34272255u: goto L_invalid_target;
                                    case 34272256u: goto L_0xAFF0;
                                    case 34272257u: goto L_invalid_target;
                                    case 34272258u: goto L_0xAFF4;
                                    case 34272282u: goto L_0xB007;
                                }
                            }
                        }
                        else
                        {
                            switch (_v)
                            {
                                case 34272288u: goto L_0xB01D;
                                case 34272290u: goto L_0xB02E;
                                case 34272292u: goto L_0xB03E;
                                case 34272302u: goto L_0xB057;
                                case 34272312u: goto L_0xB06F;
                                case 34272314u: goto L_0xB073;
                                case 34272322u: goto L_0xB08A;
                                case 34272338u: goto L_0xB0B7;
                            }
                        }
                    }
                    else if (_v <= 34272440u)
                    {
                        if (_v <= 34272370u)
                        {
                            switch (_v)
                            {
                                case 34272346u: goto L_0xB0C4;
                                case 34272348u: goto L_0xB0C8;
                                case 34272370u: goto L_0xB0FE;
                            }
                        }
                        else
                        {
                            switch (_v)
                            {
                                case 34272388u: goto L_0xB126;
                                case 34272390u: goto L_0xB13C;
                                case 34272440u: goto L_0xB1A0;
                            }
                        }
                    }
                    else if (_v <= 34272500u)
                    {
                        switch (_v)
                        {
                            case 34272446u: goto L_0xB1B2;
                            case 34272484u: goto L_0xB248;
                            case 34272500u: goto L_0xB26C;
                        }
                    }
                    else
                    {
                        switch (_v)
                        {
                            case 34272516u: goto L_0xB2A4;
                            case 34272518u: goto L_0xB2AA;
                            case 34272524u: goto L_0xB2BA;
                        }
                    }
                }
                else if (_v <= 34272668u)
                {
                    if (_v <= 34272602u)
                    {
                        if (_v <= 34272564u)
                        {
                            switch (_v)
                            {
                                case 34272540u: goto L_0xB2F0;
                                case 34272564u: goto L_0xB318;
                            }
                        }
                        else
                        {
                            switch (_v)
                            {
                                case 34272566u: goto L_0xB320;
                                case 34272588u: goto L_0xB36C;
                                case 34272602u: goto L_0xB398;
                            }
                        }
                    }
                    else if (_v <= 34272626u)
                    {
                        switch (_v)
                        {
                            case 34272604u: goto L_0xB39E;
                            case 34272610u: goto L_0xB3AC;
                            case 34272626u: goto L_0xB3DA;
                        }
                    }
                    else
                    {
                        switch (_v)
                        {
                            case 34272632u: goto L_0xB3E8;
                            case 34272664u: goto L_0xB470;
                            case 34272668u: goto L_0xB474;
                        }
                    }
                }
                else if (_v <= 34272736u)
                {
                    if (_v <= 34272708u)
                    {
                        switch (_v)
                        {
                            case 34272686u: goto L_0xB4D8;
                            case 34272692u: goto L_0xB4E4;
                            case 34272708u: goto L_0xB524;
                        }
                    }
                    else
                    {
                        switch (_v)
                        {
                            case 34272714u: goto L_0xB530;
                            case 34272730u: goto L_0xB570;
                            case 34272736u: goto L_0xB57C;
                        }
                    }
                }
                else if (_v <= 34272776u)
                {
                    switch (_v)
                    {
                        case 34272752u: goto L_0xB5BC;
                        case 34272758u: goto L_0xB5C8;
                        case 34272776u: goto L_0xB608;
                    }
                }
                else
                {
                    switch (_v)
                    {
                        case 34272782u: goto L_0xB614;
                        case 34272800u: goto L_0xB654;
                        case 34272802u: goto L_0xB658;
                    }
                }
                // For an unmatched address, one in the 662 bytes starting at 34272190 (34272190 to
                // 34272851) raises a jump error naming this function. The subtraction is unsigned,
                // so addresses below 34272190 wrap to large values and fall outside the range.
                // Example: 34272300 gives 110, below 662, so it throws.
                L_invalid_target:
                if ((_r14_2 & ~1u) - 34272190u < 662u)
                    throw Recomp.JumpError("FUN_020AF3BC", 34272804u, _r14_2);
                // Any other address leaves the function. The current R14 is captured before
                // IndirectJump runs, then passed with the entry return address to TailJump, and
                // the loop exits.
                uint lr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, _r14_2);
                Recomp.TailJump(ctx, lr_2, r14_2);
                break;
            } while (true);
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address as it stands here. The
            // pop above never writes the return address, so this is the entry value or, after any
            // call, the last value written by a call site or a callee.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_r14_2 & 1u) << 5)), 0xFF);
            return;
        }
    }
}
