/*
 * Runs one guest Thumb routine on the registers in ctx and emulated memory, charging each fetch,
 * load and branch to Cycles. It reads numbered values with FUN_02032D04 from a block at sp+0x50
 * seeded by FUN_020A532C, replaces R4 with the result of a table call on the object at 0x219c0d0,
 * and returns 0 at once if that result is zero. Otherwise a jump table keyed on the index-3 value
 * picks one of three paths; each gathers up to 32 list nodes into the array at 0x2132450, calls
 * them back in reverse, and stores the index-2 value at R4+0x18. Labels after every call let
 * resumed runs and redirected returns restart partway through.
 */
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its guest argument in ctx.R0, which is copied to R4 and passed unchanged as R0 to
        /// FUN_020A532C. A normal exit goes through the epilogue at l_02034ea2, which sets ctx.R0
        /// to 0, restores R4-R7 and SP from the frame, and updates the Thumb bit from the popped
        /// return address. The early returns taken while the runtime is unwinding leave straight
        /// from the call site and skip that epilogue.
        /// </summary>
        public static void FUN_02034948(LibRecomp.RecompContext ctx)
        {
            // Reports entry at the routine's start address before the resume check, so it runs for
            // a fresh call and for a resumed one alike.
            LibRecomp.ARM9.Recomp.NoteEntry(0x2034948u);
            // exitPc is the caller's return address with the Thumb bit cleared. It is captured
            // here, before the first call overwrites R14, and the epilogue compares the popped
            // return address against it to tell an ordinary return from one that points somewhere
            // else.
            uint exitPc = ctx.R14 & ~1u;
            // When a resume is pending, the return address of each call site is offered to
            // TakePendingResume in turn, and the first one accepted jumps straight to its label
            // with no prologue. Code after those labels reads locals at fixed SP offsets, so it
            // relies on ctx.R13 already pointing at this routine's frame. If no address is
            // accepted, control falls through to the prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each address is the instruction after a call, which is the R14 set for that call
                // with bit 0 cleared. For example, 0x2034953 is set as R14 before FUN_020A532C,
                // and it appears here as 0x2034952.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034952u)) goto l_02034952;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034964u)) goto l_02034964;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034970u)) goto l_02034970;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034986u)) goto l_02034986;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034990u)) goto l_02034990;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203499au)) goto l_0203499a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349a2u)) goto l_020349a2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349bcu)) goto l_020349bc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349c4u)) goto l_020349c4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349d0u)) goto l_020349d0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349d8u)) goto l_020349d8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349e0u)) goto l_020349e0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349e2u)) goto l_020349e2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349e6u)) goto l_020349e6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349eau)) goto l_020349ea;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349fau)) goto l_020349fa;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349fcu)) goto l_020349fc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20349feu)) goto l_020349fe;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a0au)) goto l_02034a0a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a1cu)) goto l_02034a1c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a1eu)) goto l_02034a1e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a3cu)) goto l_02034a3c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a42u)) goto l_02034a42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a4cu)) goto l_02034a4c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a5au)) goto l_02034a5a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a66u)) goto l_02034a66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a68u)) goto l_02034a68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a6cu)) goto l_02034a6c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a76u)) goto l_02034a76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a78u)) goto l_02034a78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a7cu)) goto l_02034a7c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a86u)) goto l_02034a86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034a94u)) goto l_02034a94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034aacu)) goto l_02034aac;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034abcu)) goto l_02034abc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ac0u)) goto l_02034ac0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ac2u)) goto l_02034ac2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ac8u)) goto l_02034ac8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034acau)) goto l_02034aca;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ad6u)) goto l_02034ad6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ad8u)) goto l_02034ad8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ae6u)) goto l_02034ae6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ae8u)) goto l_02034ae8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b0eu)) goto l_02034b0e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b18u)) goto l_02034b18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b28u)) goto l_02034b28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b30u)) goto l_02034b30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b36u)) goto l_02034b36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b3eu)) goto l_02034b3e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b54u)) goto l_02034b54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b56u)) goto l_02034b56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b66u)) goto l_02034b66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b70u)) goto l_02034b70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b76u)) goto l_02034b76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b80u)) goto l_02034b80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b8eu)) goto l_02034b8e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b9au)) goto l_02034b9a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034b9cu)) goto l_02034b9c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ba0u)) goto l_02034ba0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034baeu)) goto l_02034bae;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034bc4u)) goto l_02034bc4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034bccu)) goto l_02034bcc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034bd6u)) goto l_02034bd6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034bdau)) goto l_02034bda;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c04u)) goto l_02034c04;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c08u)) goto l_02034c08;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c0eu)) goto l_02034c0e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c1eu)) goto l_02034c1e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c20u)) goto l_02034c20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c38u)) goto l_02034c38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c3au)) goto l_02034c3a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c42u)) goto l_02034c42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c46u)) goto l_02034c46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c52u)) goto l_02034c52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c64u)) goto l_02034c64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c80u)) goto l_02034c80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c90u)) goto l_02034c90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c92u)) goto l_02034c92;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034c94u)) goto l_02034c94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ca0u)) goto l_02034ca0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ca2u)) goto l_02034ca2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cb4u)) goto l_02034cb4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cb6u)) goto l_02034cb6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cbau)) goto l_02034cba;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cc8u)) goto l_02034cc8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ccau)) goto l_02034cca;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cd6u)) goto l_02034cd6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ceeu)) goto l_02034cee;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034cf8u)) goto l_02034cf8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d0cu)) goto l_02034d0c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d12u)) goto l_02034d12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d1eu)) goto l_02034d1e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d2cu)) goto l_02034d2c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d3au)) goto l_02034d3a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d3eu)) goto l_02034d3e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d46u)) goto l_02034d46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d50u)) goto l_02034d50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d5cu)) goto l_02034d5c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d5eu)) goto l_02034d5e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d6eu)) goto l_02034d6e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d76u)) goto l_02034d76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034d8cu)) goto l_02034d8c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034da0u)) goto l_02034da0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034daeu)) goto l_02034dae;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ddau)) goto l_02034dda;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ddeu)) goto l_02034dde;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034de4u)) goto l_02034de4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034deau)) goto l_02034dea;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034df4u)) goto l_02034df4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e02u)) goto l_02034e02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e2eu)) goto l_02034e2e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e32u)) goto l_02034e32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e38u)) goto l_02034e38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e3eu)) goto l_02034e3e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e4au)) goto l_02034e4a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e4cu)) goto l_02034e4c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e60u)) goto l_02034e60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e62u)) goto l_02034e62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e66u)) goto l_02034e66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e6au)) goto l_02034e6a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e76u)) goto l_02034e76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e82u)) goto l_02034e82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034e8cu)) goto l_02034e8c;
                // 0x2034ea2 is the return label of the last FUN_02034EB0 call and is also where
                // the epilogue starts, so a resume there only unwinds the frame.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2034ea2u)) goto l_02034ea2;
            }
            // FetchCycles takes the 0x20-aligned block that holds the instructions and how many of
            // them execute; here that is the first five instructions of the routine, counted from
            // the block at 0x2034940.
            Cycles += CPUTiming.FetchCycles(0x2034940u, 5, true);
            // NoteBlock and the HandleEvents check run at entry and again at the head of every
            // loop below, so HandleEvents gets its turn whenever Cycles reaches NextEvent, even
            // inside long waiting loops.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034948u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034948u);
            // Pushes R4-R7 and LR as five words below SP, lowest register at the lowest address:
            // R4 at +0 and LR at +16. The epilogue pops them in the same layout.
            uint orig_R13_8 = ctx.R13;
            uint t_11 = orig_R13_8 - 20u;
            Write32(t_11, ctx.R4);
            Write32(t_11 + 4u, ctx.R5);
            Write32(t_11 + 8u, ctx.R6);
            Write32(t_11 + 12u, ctx.R7);
            Write32(t_11 + 16u, ctx.R14);
            // The adjustment for the five sequential stores is taken off Cycles, and the epilogue
            // applies the same kind of adjustment after its five loads.
            Cycles -= CPUTiming.SequentialSaving(t_11, 5, true);
            ctx.R13 = orig_R13_8 - 20u;
            // Reserves 0x9c bytes of locals on top of the 0x14-byte push, for a frame of 0xb0
            // bytes. The offsets used below run from sp+0 up to sp+0x98, and the epilogue removes
            // the locals before it pops the saved registers.
            ctx.R13 = ctx.R13 - 0x9cu;
            // R4 = R0 + 0 copies the argument and sets N and Z from it. C and V always come out
            // false, because adding zero can neither carry nor overflow; the same pattern is used
            // below for every register copy that sets flags.
            uint r0_1 = ctx.R0;
            uint r1_1 = 0x0u;
            uint aluRes1 = r0_1 + r1_1;
            ctx.N = (int)aluRes1 < 0;
            ctx.Z = aluRes1 == 0;
            ctx.C = aluRes1 < r0_1;
            ctx.V = ((int)((r0_1 ^ aluRes1) & (r1_1 ^ aluRes1)) < 0);
            ctx.R4 = aluRes1;
            // Each direct call has the same shape. It charges the branch, sets R14 to the return
            // address with bit 0 set for Thumb, and records the call site with the runtime around
            // the call. Afterwards it returns at once if the runtime is unwinding and TryResumeAt
            // rejects this return address; otherwise it carries on at the label that follows.
            Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
            ctx.R14 = 0x2034953u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034952u);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034952u)) return;
l_02034952:
            Cycles += CPUTiming.FetchCycles(0x2034940u, 7, true) + CPUTiming.FetchCycles(0x2034960u, 2, true);
            // The FUN_020A532C result is stored at sp+0x50 and sp+0x58, and the saved argument in
            // R4 at sp+0x54 and sp+0x5c. sp+0x50 is then the block pointer for every FUN_02032D04
            // call, and its first word is re-read and tested before the optional reads at indexes
            // 4, 5 and 6.
            Write32(0u + ctx.R13 + 0x58u, ctx.R0);
            Write32(0u + ctx.R13 + 0x50u, ctx.R0);
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            // R1 is the index passed to FUN_02032D04: 0 here, then 1, 2 and 3 unconditionally, and
            // later 4, 5 and 6 only when the first word of the block is large enough.
            ctx.R1 = 0x0u;
            Write32(0u + ctx.R13 + 0x5cu, ctx.R4);
            Write32(0u + ctx.R13 + 0x54u, ctx.R4);
            // R5 starts at 0 and then counts the filled slots of the 32-word array at 0x2132450.
            // The same 0 is copied into sp+0x2c before the result tests on FUN_020620FC.
            uint r0_2 = 0x0u;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0;
            ctx.R5 = r0_2;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2034965u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034964u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034964u)) return;
l_02034964:
            Cycles += CPUTiming.FetchCycles(0x2034960u, 6, true);
            // LSL #24 followed by LSR #24 keeps only the low byte of the index-0 result, so 0x1234
            // becomes 0x34. C comes out false, because bit 23 of a value shifted left by 24 is
            // always clear.
            ctx.R0 = ctx.R0 << 24;
            uint r0_5 = ctx.R0 >> 24;
            ctx.C = ((ctx.R0 & 0x800000u) != 0);
            ctx.R6 = r0_5;
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_2 = 0x1u;
            ctx.N = (int)r1_2 < 0;
            ctx.Z = r1_2 == 0;
            ctx.R1 = r1_2;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2034971u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034970u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034970u)) return;
l_02034970:
            Cycles += CPUTiming.FetchCycles(0x2034960u, 8, true) + CPUTiming.FetchCycles(0x2034980u, 3, true);
            // The index-1 result moves to R3 and is cut down to its low byte by the LSL here and
            // the LSR a few steps later.
            ctx.R3 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x2034c68u);
            // The word at 0x219c0d0 is used as an object pointer. R0 becomes that object, and the
            // first word of the object is read as a table of code addresses; the entry at +0x2c is
            // the call target.
            ctx.R0 = 0x219c0d0u;
            ctx.R3 = ctx.R3 << 24;
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = 0x52u;
            ctx.R4 = Word(ctx.R0);
            // Arguments for the table call: R0 is the object, R1 is 0x52, R2 is the low byte of
            // the index-0 result, and R3 is the low byte of the index-1 result.
            uint r0_7 = ctx.R6;
            uint r1_3 = 0x0u;
            uint aluRes2 = r0_7 + r1_3;
            ctx.V = ((int)((r0_7 ^ aluRes2) & (r1_3 ^ aluRes2)) < 0);
            ctx.R2 = aluRes2;
            ctx.R4 = Word(ctx.R4 + 0x2cu);
            uint r3_1 = ctx.R3 >> 24;
            ctx.C = ((ctx.R3 & 0x800000u) != 0);
            ctx.R3 = r3_1;
            // R7 is also set to 0x52. At l_020349d8 it becomes 0x52 + 0xb2 = 0x104, which depends
            // on R7 still holding 0x52 after the calls in between.
            uint r7_1 = 0x52u;
            ctx.N = (int)r7_1 < 0;
            ctx.Z = r7_1 == 0;
            ctx.R7 = r7_1;
            // Indirect calls look up the guest address with LookupFunc, and bit 0 of the target
            // selects Thumb or ARM timing for the branch. These call sites set R14 and check for
            // unwinding like the direct calls, but they do not record the call site with the
            // runtime.
            uint jumpTarget14 = ctx.R4;
            ctx.R14 = 0x2034987u;
            Cycles += CPUTiming.JumpCycles(jumpTarget14, (jumpTarget14 & 1u) != 0);
            ctx.R14 = 0x2034987u;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget14)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034986u)) return;
l_02034986:
            Cycles += CPUTiming.FetchCycles(0x2034980u, 5, true);
            // The table call's result replaces R4. From here on R4 is that value: it is the first
            // argument of FUN_02033404, and its words at +0x8, +0x14 and +0x18 are read. A zero
            // result sends the routine straight to the epilogue below.
            uint r0_3 = ctx.R0;
            uint r1_4 = 0x0u;
            uint aluRes3 = r0_3 + r1_4;
            ctx.C = aluRes3 < r0_3;
            ctx.V = ((int)((r0_3 ^ aluRes3) & (r1_4 ^ aluRes3)) < 0);
            ctx.R4 = aluRes3;
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_5 = 0x2u;
            ctx.N = (int)r1_5 < 0;
            ctx.Z = r1_5 == 0;
            ctx.R1 = r1_5;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2034991u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034990u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034990u)) return;
l_02034990:
            Cycles += CPUTiming.FetchCycles(0x2034980u, 5, true);
            // The index-2 result is kept at sp+0x1c. It is doubled into sp+0x24 and, on every
            // non-zero path, written to R4+0x18 just before the epilogue.
            Write32(0u + ctx.R13 + 0x1cu, ctx.R0);
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_6 = 0x3u;
            ctx.N = (int)r1_6 < 0;
            ctx.Z = r1_6 == 0;
            ctx.R1 = r1_6;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x203499bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x203499au);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203499au)) return;
l_0203499a:
            Cycles += CPUTiming.FetchCycles(0x2034980u, 3, true);
            // The index-3 result at sp+0x20 selects the jump-table case. Later comparisons with 0,
            // 2 and -2 decide whether FUN_020345E0, FUN_020C2B28, FUN_020337C0 and the extra work
            // for index 0 run.
            Write32(0u + ctx.R13 + 0x20u, ctx.R0);
            uint r0_9 = ctx.R4;
            uint r1_7 = 0x0u;
            uint cmp253 = r0_9 - r1_7;
            ctx.Z = cmp253 == 0;
            ctx.C = r0_9 >= r1_7;
            ctx.V = ((int)((r0_9 ^ r1_7) & (r0_9 ^ cmp253)) < 0);
            // When R4 is zero, the routine goes straight to the epilogue and returns 0. It skips
            // the FUN_020281F0 call, every list walk and the store to R4+0x18.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20349a2u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20349a0u, 1, true);
                Cycles += CPUTiming.JumpCycles(0x2034ea2u, true);
                goto l_02034ea2;
            }
l_020349a2:
            Cycles += CPUTiming.FetchCycles(0x20349a0u, 13, true);
            // sp+0x24 is twice the index-2 value, so 5 gives 10. The stepping loops end when their
            // running value lands exactly on it, and FUN_02033404 is also handed it directly.
            ctx.R0 = Word(0u + ctx.R13 + 0x1cu);
            ctx.R0 = ctx.R0 << 1;
            Write32(0u + ctx.R13 + 0x24u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x2034c68u);
            // R0 is again the object from 0x219c0d0. sp+0x18 ends up holding object + 0x10,
            // because the store of the bare pointer is replaced at once. R2 becomes the table
            // entry at +0x20.
            ctx.R0 = 0x219c0d0u;
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R0);
            ctx.R1 = ctx.R0;
            Write32(0u + ctx.R13 + 0x18u, ctx.R1);
            ctx.R1 = ctx.R1 + 0x10u;
            Write32(0u + ctx.R13 + 0x18u, ctx.R1);
            ctx.R2 = Word(ctx.R2 + 0x20u);
            // The entry at +0x20 is called with R0 = object and R1 = R4. Its result is kept at
            // sp+0x28 and is the first argument of every FUN_02030D38 check on list nodes.
            uint r0_29 = ctx.R4;
            uint r1_15 = 0x0u;
            uint aluRes4 = r0_29 + r1_15;
            ctx.N = (int)aluRes4 < 0;
            ctx.Z = aluRes4 == 0;
            ctx.C = aluRes4 < r0_29;
            ctx.V = ((int)((r0_29 ^ aluRes4) & (r1_15 ^ aluRes4)) < 0);
            ctx.R1 = aluRes4;
            uint jumpTarget4 = ctx.R2;
            ctx.R14 = 0x20349bdu;
            Cycles += CPUTiming.JumpCycles(jumpTarget4, (jumpTarget4 & 1u) != 0);
            ctx.R14 = 0x20349bdu;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget4)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20349bcu)) return;
l_020349bc:
            Cycles += CPUTiming.FetchCycles(0x20349a0u, 2, true) + CPUTiming.FetchCycles(0x20349c0u, 2, true);
            Write32(0u + ctx.R13 + 0x28u, ctx.R0);
            // sp+0x2c starts at 0. While it is still 0, FUN_020CCAA0(0x2e, 0, 0, 0x10) runs later
            // in cases B and C. FUN_020620FC receives the sp+0x28 value, which is still in R0.
            Write32(0u + ctx.R13 + 0x2cu, ctx.R5);
            Cycles += CPUTiming.JumpCycles(0x20620fcu, true);
            ctx.R14 = 0x20349c5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20349c4u);
            Funcs.FUN_020620FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20349c4u)) return;
l_020349c4:
            Cycles += CPUTiming.FetchCycles(0x20349c0u, 2, true);
            // This signed comparison tree on the FUN_020620FC result sets sp+0x2c to 1 when the
            // result is 0x3f. It also sets it for 0x34, 0x49 or 0x104 when R6, the low byte of the
            // index-0 result, is 0x42. Every other result leaves sp+0x2c at 0.
            uint r0_18 = ctx.R0;
            uint r1_11 = 0x3fu;
            uint aluRes6 = r0_18 - r1_11;
            ctx.N = (int)aluRes6 < 0;
            ctx.Z = aluRes6 == 0;
            ctx.V = ((int)((r0_18 ^ r1_11) & (r0_18 ^ aluRes6)) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x20349d0u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20349c0u, 1, true);
                // The value is not greater than 0x3f, and N == V means it is not less either, so
                // it equals 0x3f and sp+0x2c is set without testing R6.
                if (ctx.N == ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x20349e0u, true);
                    goto l_020349e0;
                }
                // Below 0x3f, only 0x34 is a candidate; anything else skips the sp+0x2c update.
                Cycles += CPUTiming.FetchCycles(0x20349c0u, 2, true);
                uint r0_22 = ctx.R0 - 0x34u;
                ctx.Z = r0_22 == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x20349e2u, true);
                    goto l_020349e2;
                }
                Cycles += CPUTiming.FetchCycles(0x20349c0u, 1, true);
                Cycles += CPUTiming.JumpCycles(0x20349eau, true);
                goto l_020349ea;
            }
l_020349d0:
            Cycles += CPUTiming.FetchCycles(0x20349c0u, 2, true);
            // Above 0x3f, the value is compared with 0x49. Values up to 0x49 match only if they
            // equal it, and larger values go on to the 0x104 test.
            uint r0_19 = ctx.R0;
            uint r1_12 = 0x49u;
            uint aluRes8 = r0_19 - r1_12;
            ctx.N = (int)aluRes8 < 0;
            ctx.Z = aluRes8 == 0;
            ctx.V = ((int)((r0_19 ^ r1_12) & (r0_19 ^ aluRes8)) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x20349d8u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20349c0u, 1, true);
                // Exactly 0x49 goes to the R6 check; smaller values between 0x40 and 0x48 leave
                // sp+0x2c unchanged.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x20349e2u, true);
                    goto l_020349e2;
                }
                Cycles += CPUTiming.FetchCycles(0x20349c0u, 1, true);
                Cycles += CPUTiming.JumpCycles(0x20349eau, true);
                goto l_020349ea;
            }
l_020349d8:
            Cycles += CPUTiming.FetchCycles(0x20349c0u, 3, true);
            // 0x52 + 0xb2 = 0x104, so above 0x49 only a result of exactly 0x104 reaches the R6
            // check.
            ctx.R7 = ctx.R7 + 0xb2u;
            uint r0_21 = ctx.R0 - ctx.R7;
            ctx.Z = r0_21 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20349e2u, true);
                goto l_020349e2;
            }
            Cycles += CPUTiming.FetchCycles(0x20349c0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x20349eau, true);
            goto l_020349ea;
l_020349e0:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x20349e6u, true);
            goto l_020349e6;
l_020349e2:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 2, true);
            // 0x42 is compared with R6, which still holds the low byte of the index-0 result at
            // this point; FUN_020281F0 replaces R6 shortly after.
            uint r0_20 = ctx.R6 - 0x42u;
            ctx.Z = r0_20 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20349eau, true);
                goto l_020349ea;
            }
l_020349e6:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 2, true);
            // sp+0x2c = 1 stops both later FUN_020CCAA0 calls.
            ctx.R0 = 0x1u;
            Write32(0u + ctx.R13 + 0x2cu, ctx.R0);
l_020349ea:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 4, true);
            // Index 4 is read only if the first word of the block at sp+0x50, minus 1, is greater
            // than 4 (signed). For example, 6 gives 5 > 4 and reads it, while 5 gives 4 and R0 = 0
            // is used instead.
            ctx.R0 = Word(ctx.R13 + 0x50u);
            ctx.R0 = ctx.R0 - 0x1u;
            uint r0_27 = ctx.R0;
            uint r1_16 = 0x4u;
            uint aluRes19 = r0_27 - r1_16;
            ctx.N = (int)aluRes19 < 0;
            ctx.Z = aluRes19 == 0;
            ctx.C = r0_27 >= r1_16;
            ctx.V = ((int)((r0_27 ^ r1_16) & (r0_27 ^ aluRes19)) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x20349fcu, true);
                goto l_020349fc;
            }
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 4, true);
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_17 = 0x4u;
            ctx.N = (int)r1_17 < 0;
            ctx.Z = r1_17 == 0;
            ctx.R1 = r1_17;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x20349fbu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20349fau);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20349fau)) return;
l_020349fa:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x20349feu, true);
            goto l_020349fe;
l_020349fc:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 1, true);
            ctx.R0 = 0x0u;
l_020349fe:
            Cycles += CPUTiming.FetchCycles(0x20349e0u, 1, true) + CPUTiming.FetchCycles(0x2034a00u, 5, true);
            // sp+0x14 holds the index-4 value, or 0. A value of -1 skips both FUN_02034EB0 calls
            // that use sp+0x30. Any nonzero value turns on the bit-0 update and the FUN_02029164
            // call in each waiting loop.
            Write32(0u + ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = 0x0u;
            // sp+0x30 starts at 0. FUN_020281F0 is called with 0, and its result replaces R6, so
            // from here R6 is that result rather than the index-0 byte.
            Write32(0u + ctx.R13 + 0x30u, ctx.R0);
            uint r0_23 = 0x0u;
            ctx.N = (int)r0_23 < 0;
            ctx.Z = r0_23 == 0;
            ctx.R0 = r0_23;
            Cycles += CPUTiming.JumpCycles(0x20281f0u, false);
            ctx.R14 = 0x2034a0bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034a0au);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a0au)) return;
l_02034a0a:
            Cycles += CPUTiming.FetchCycles(0x2034a00u, 6, true);
            ctx.R1 = Word(0u + ctx.R13 + 0x30u);
            ctx.R6 = ctx.R0;
            // sp+0x30 - 1 is -1 at this point, so the FUN_02034EB0 call is skipped exactly when
            // sp+0x14 is -1. Its return value is kept in sp+0x30 and passed back to FUN_02034EB0
            // at the end.
            ctx.R2 = ctx.R1 - 0x1u;
            ctx.R1 = Word(0u + ctx.R13 + 0x14u);
            uint r1_21 = ctx.R1;
            uint r2_3 = ctx.R2;
            uint cmp295 = r1_21 - r2_3;
            ctx.N = (int)cmp295 < 0;
            ctx.Z = cmp295 == 0;
            ctx.C = r1_21 >= r2_3;
            ctx.V = ((int)((r1_21 ^ r2_3) & (r1_21 ^ cmp295)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a1eu, true);
                goto l_02034a1e;
            }
            Cycles += CPUTiming.FetchCycles(0x2034a00u, 3, true);
            // R0 still holds the FUN_020281F0 result, so the call gets R0 = that result and R1 =
            // 0.
            ctx.R1 = Word(0u + ctx.R13 + 0x30u);
            Cycles += CPUTiming.JumpCycles(0x2034eb0u, true);
            ctx.R14 = 0x2034a1du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034a1cu);
            Funcs.FUN_02034EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a1cu)) return;
l_02034a1c:
            Cycles += CPUTiming.FetchCycles(0x2034a00u, 1, true);
            Write32(0u + ctx.R13 + 0x30u, ctx.R0);
l_02034a1e:
            Cycles += CPUTiming.FetchCycles(0x2034a00u, 1, true) + CPUTiming.FetchCycles(0x2034a20u, 3, true);
            // sp+0x20 + 2 must be at most 4 as an unsigned number, so only index-3 values from -2
            // to 2 reach the jump table. Any other value, for example 3 giving 5 or -3 giving
            // 0xFFFFFFFF, goes through l_02034ac0 to the final store.
            ctx.R0 = Word(0u + ctx.R13 + 0x20u);
            ctx.R0 = ctx.R0 + 0x2u;
            uint r0_46 = ctx.R0;
            uint r1_26 = 0x4u;
            uint cmp330 = r0_46 - r1_26;
            ctx.Z = cmp330 == 0;
            ctx.C = r0_46 >= r1_26;
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ac0u, true);
                goto l_02034ac0;
            }
            Cycles += CPUTiming.FetchCycles(0x2034a20u, 6, true);
            // The offset is read from a halfword table in guest memory at 0x2034a32 + 2 * (sp+0x20
            // + 2), sign-extended, and added to 0x2034a34. For example, sp+0x20 = 0 gives R0 = 2
            // and reads the halfword at 0x2034a36.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x2034a2cu;
            ctx.R0 = Halfword(0u + ctx.R0 + 0x6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jumpTarget39 = 0x2034a34u + ctx.R0;
            Cycles += CPUTiming.JumpCycles(jumpTarget39, true);
            // Only three destinations are accepted, masked to an even address; the three labels
            // are called case A, case B and case C in the comments below.
            switch (jumpTarget39 & 0xfffffffeu)
            {
            case 0x2034a3cu: goto l_02034a3c;
            case 0x2034acau: goto l_02034aca;
            case 0x2034c80u: goto l_02034c80;
            }
            // Any other computed target throws SwitchError; the routine does not carry on at an
            // unlisted address.
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_02034948", 0x2034a30u, jumpTarget39);
l_02034a3c:
            Cycles += CPUTiming.FetchCycles(0x2034a20u, 2, true) + CPUTiming.FetchCycles(0x2034a40u, 1, true);
            // Case A: the list starts at the word at (object + 0x10) + 4, read through the pointer
            // saved at sp+0x18. A zero head skips the walk, and FUN_02033404 follows directly.
            ctx.R0 = Word(0u + ctx.R13 + 0x18u);
            ctx.R7 = Word(0u + ctx.R0 + 0x4u);
            Cycles += CPUTiming.JumpCycles(0x2034a68u, true);
            goto l_02034a68;
// Loop head of the case A list walk. R7 is the current node; R5 counts the nodes already stored.
l_02034a42:
            Cycles += CPUTiming.FetchCycles(0x2034a40u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034a42u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034a42u);
            // FUN_02030D38 is called for each node with R0 = the sp+0x28 value, R1 = the node's
            // word at +0x2c and R2 = 0x20fb0f8. A zero result skips the node without storing it.
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R1 = Word(0u + ctx.R7 + 0x2cu);
            Cycles += CPUTiming.ReadWordCycles(0x2034c6cu);
            ctx.R2 = 0x20fb0f8u;
            Cycles += CPUTiming.JumpCycles(0x2030d38u, false);
            ctx.R14 = 0x2034a4du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034a4cu);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a4cu)) return;
l_02034a4c:
            Cycles += CPUTiming.FetchCycles(0x2034a40u, 2, true);
            uint r0_36 = ctx.R0;
            ctx.Z = r0_36 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a66u, true);
                goto l_02034a66;
            }
            Cycles += CPUTiming.FetchCycles(0x2034a40u, 5, true);
            // For a node that passes, the entry at +0x14 of the node's own table is called with R0
            // = node and R1 = the word at R4+0x14.
            uint r0_37 = ctx.R7;
            uint r1_30 = 0x0u;
            uint aluRes38 = r0_37 + r1_30;
            ctx.N = (int)aluRes38 < 0;
            ctx.Z = aluRes38 == 0;
            ctx.C = aluRes38 < r0_37;
            ctx.V = ((int)((r0_37 ^ aluRes38) & (r1_30 ^ aluRes38)) < 0);
            ctx.R0 = aluRes38;
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R1 = Word(0u + ctx.R4 + 0x14u);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget7 = ctx.R2;
            ctx.R14 = 0x2034a5bu;
            Cycles += CPUTiming.JumpCycles(jumpTarget7, (jumpTarget7 & 1u) != 0);
            ctx.R14 = 0x2034a5bu;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget7)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a5au)) return;
l_02034a5a:
            Cycles += CPUTiming.FetchCycles(0x2034a40u, 3, true) + CPUTiming.FetchCycles(0x2034a60u, 3, true);
            // Stores the node in slot R5 of the 32-word array at 0x2132450, then increments R5.
            // When R5 reaches 0x20, the walk stops at once without following the next link, so at
            // most 32 nodes are kept.
            ctx.R1 = ctx.R5 << 2;
            Cycles += CPUTiming.ReadWordCycles(0x2034c70u);
            ctx.R0 = 0x2132450u;
            ctx.R5 = ctx.R5 + 0x1u;
            Write32(0u + ctx.R0 + ctx.R1, ctx.R7);
            uint r0_42 = ctx.R5 - 0x20u;
            ctx.Z = r0_42 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a6cu, true);
                goto l_02034a6c;
            }
l_02034a66:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 1, true);
            // Follows the next-node link at +0xc. A zero link ends the walk at the test below.
            ctx.R7 = Word(0u + ctx.R7 + 0xcu);
l_02034a68:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 2, true);
            uint r0_34 = ctx.R7;
            uint r1_28 = 0x0u;
            uint aluRes34 = r0_34 - r1_28;
            ctx.N = (int)aluRes34 < 0;
            ctx.Z = aluRes34 == 0;
            ctx.C = r0_34 >= r1_28;
            ctx.V = ((int)((r0_34 ^ r1_28) & (r0_34 ^ aluRes34)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a42u, true);
                goto l_02034a42;
            }
l_02034a6c:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 5, true);
            // After the walk, FUN_02033404 is called with R4, the doubled index-2 value at
            // sp+0x24, and 0.
            ctx.R1 = Word(0u + ctx.R13 + 0x24u);
            uint r0_44 = ctx.R4;
            uint r1_32 = 0x0u;
            uint aluRes43 = r0_44 + r1_32;
            ctx.C = aluRes43 < r0_44;
            ctx.V = ((int)((r0_44 ^ aluRes43) & (r1_32 ^ aluRes43)) < 0);
            ctx.R0 = aluRes43;
            uint r2_6 = 0x0u;
            ctx.N = (int)r2_6 < 0;
            ctx.Z = r2_6 == 0;
            ctx.R2 = r2_6;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034a77u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034a76u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a76u)) return;
l_02034a76:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 1, true);
            // R7 counts down from 2, so FUN_020249A8 runs exactly twice: 2 → call → 1 → call → 0,
            // and the signed greater-than test fails at 0.
            uint r0_45 = 0x2u;
            ctx.N = (int)r0_45 < 0;
            ctx.Z = r0_45 == 0;
            ctx.R7 = r0_45;
l_02034a78:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034a78u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034a78u);
            Cycles += CPUTiming.JumpCycles(0x20249a8u, true);
            ctx.R14 = 0x2034a7du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034a7cu);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a7cu)) return;
l_02034a7c:
            Cycles += CPUTiming.FetchCycles(0x2034a60u, 2, true) + CPUTiming.FetchCycles(0x2034a80u, 1, true);
            ctx.R7 = ctx.R7 - 0x1u;
            uint r0_48 = ctx.R7;
            uint r1_35 = 0x0u;
            uint aluRes52 = r0_48 - r1_35;
            ctx.N = (int)aluRes52 < 0;
            ctx.Z = aluRes52 == 0;
            ctx.C = r0_48 >= r1_35;
            ctx.V = ((int)((r0_48 ^ r1_35) & (r0_48 ^ aluRes52)) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a78u, true);
                goto l_02034a78;
            }
            Cycles += CPUTiming.FetchCycles(0x2034a80u, 2, true);
            // R7 = 0 becomes R1 for every reverse callback below.
            ctx.R7 = 0x0u;
            Cycles += CPUTiming.JumpCycles(0x2034a94u, true);
            goto l_02034a94;
l_02034a86:
            Cycles += CPUTiming.FetchCycles(0x2034a80u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034a86u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034a86u);
            Cycles += CPUTiming.ReadWordCycles(0x2034c70u);
            ctx.R0 = 0x2132450u;
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Word(0u + ctx.R0 + ctx.R1);
            uint r0_53 = ctx.R7;
            uint r1_38 = 0x0u;
            uint aluRes55 = r0_53 + r1_38;
            ctx.N = (int)aluRes55 < 0;
            ctx.Z = aluRes55 == 0;
            ctx.C = aluRes55 < r0_53;
            ctx.V = ((int)((r0_53 ^ aluRes55) & (r1_38 ^ aluRes55)) < 0);
            ctx.R1 = aluRes55;
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget15 = ctx.R2;
            ctx.R14 = 0x2034a95u;
            Cycles += CPUTiming.JumpCycles(jumpTarget15, (jumpTarget15 & 1u) != 0);
            ctx.R14 = 0x2034a95u;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget15)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034a94u)) return;
l_02034a94:
            Cycles += CPUTiming.FetchCycles(0x2034a80u, 2, true);
            // Calls back the stored nodes in reverse order. The decrement sets C from R5 >= 1
            // before subtracting, so R5 = 3 visits slots 2, 1 and 0, while R5 = 0 visits none.
            // Either way the loop ends with R5 = 0xFFFFFFFF.
            uint r0_51 = ctx.R5;
            uint r1_39 = 0x1u;
            uint aluRes56 = r0_51 - r1_39;
            ctx.C = r0_51 >= r1_39;
            ctx.R5 = aluRes56;
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x2034a86u, true);
                goto l_02034a86;
            }
            Cycles += CPUTiming.FetchCycles(0x2034a80u, 4, true) + CPUTiming.FetchCycles(0x2034aa0u, 1, true);
            // ~1 is 0xFFFFFFFE, so the extra calls below run only when the index-3 value is -2;
            // any other value in case A goes to the final store.
            ctx.R1 = 0x1u;
            ctx.R0 = Word(0u + ctx.R13 + 0x20u);
            ctx.R1 = ~ctx.R1;
            uint cmp427 = ctx.R0 - ctx.R1;
            ctx.Z = cmp427 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ac0u, true);
                goto l_02034ac0;
            }
            Cycles += CPUTiming.FetchCycles(0x2034aa0u, 5, true);
            // FUN_020337C0 is called with R4 and 0, and R7 is cleared so it can serve later as the
            // second argument.
            uint r0_58 = ctx.R4;
            uint r1_43 = 0x0u;
            uint aluRes64 = r0_58 + r1_43;
            ctx.C = aluRes64 < r0_58;
            ctx.V = ((int)((r0_58 ^ aluRes64) & (r1_43 ^ aluRes64)) < 0);
            ctx.R0 = aluRes64;
            ctx.R1 = 0x0u;
            uint r7_4 = 0x0u;
            ctx.N = (int)r7_4 < 0;
            ctx.Z = r7_4 == 0;
            ctx.R7 = r7_4;
            Cycles += CPUTiming.JumpCycles(0x20337c0u, true);
            ctx.R14 = 0x2034aadu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034aacu);
            Funcs.FUN_020337C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034aacu)) return;
l_02034aac:
            Cycles += CPUTiming.FetchCycles(0x2034aa0u, 8, true);
            // Calls the entry at +0x2c of the table of the object from 0x219c0d0 with R1 = 0x46,
            // R2 = 0x41 and R3 = 0.
            Cycles += CPUTiming.ReadWordCycles(0x2034c68u);
            ctx.R0 = 0x219c0d0u;
            ctx.R1 = 0x46u;
            ctx.R0 = Word(0u + ctx.R0);
            ctx.R2 = 0x41u;
            ctx.R5 = Word(0u + ctx.R0);
            uint r3_3 = 0x0u;
            ctx.N = (int)r3_3 < 0;
            ctx.Z = r3_3 == 0;
            ctx.R3 = r3_3;
            ctx.R5 = Word(0u + ctx.R5 + 0x2cu);
            uint r5_2 = ctx.R5;
            ctx.R14 = 0x2034abdu;
            Cycles += CPUTiming.JumpCycles(r5_2, (r5_2 & 1u) != 0);
            ctx.R14 = 0x2034abdu;
            LibRecomp.ARM9.Recomp.LookupFunc(r5_2)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034abcu)) return;
l_02034abc:
            Cycles += CPUTiming.FetchCycles(0x2034aa0u, 2, true);
            // A nonzero result is passed on as R0 to a second FUN_020337C0 call, with R1 taken
            // from R7 = 0; a zero result skips it. Both outcomes end at the final store.
            uint r0_60 = ctx.R0;
            ctx.Z = r0_60 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ac2u, true);
                goto l_02034ac2;
            }
// Shared exit for index-3 values outside the table range and for the failed tests in case A: it
// goes to the final store at l_02034e8c.
l_02034ac0:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034e8cu, true);
            goto l_02034e8c;
l_02034ac2:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 3, true);
            // R0 still holds the nonzero result of the table call, and R1 = R7 = 0.
            uint r0_63 = ctx.R7;
            uint r1_46 = 0x0u;
            uint aluRes68 = r0_63 + r1_46;
            ctx.N = (int)aluRes68 < 0;
            ctx.Z = aluRes68 == 0;
            ctx.C = aluRes68 < r0_63;
            ctx.V = ((int)((r0_63 ^ aluRes68) & (r1_46 ^ aluRes68)) < 0);
            ctx.R1 = aluRes68;
            Cycles += CPUTiming.JumpCycles(0x20337c0u, true);
            ctx.R14 = 0x2034ac9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034ac8u);
            Funcs.FUN_020337C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034ac8u)) return;
l_02034ac8:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034e8cu, true);
            goto l_02034e8c;
l_02034aca:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 4, true);
            // Case B: sp+0x10 becomes 1 when the word at R4+0x18 is greater than the index-2 value
            // (unsigned), and 0 otherwise. That flag sets the step direction for the loop below:
            // -1 when it is 1, +1 when it is 0.
            ctx.R0 = Word(0u + ctx.R4 + 0x18u);
            ctx.R1 = Word(0u + ctx.R13 + 0x1cu);
            uint r0_67 = ctx.R0;
            uint r1_49 = ctx.R1;
            uint cmp457 = r0_67 - r1_49;
            ctx.Z = cmp457 == 0;
            ctx.C = r0_67 >= r1_49;
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ad6u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034ac0u, 2, true);
                ctx.R1 = 0x1u;
                Cycles += CPUTiming.JumpCycles(0x2034ad8u, true);
                goto l_02034ad8;
            }
l_02034ad6:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 1, true);
            ctx.R1 = 0x0u;
l_02034ad8:
            Cycles += CPUTiming.FetchCycles(0x2034ac0u, 4, true);
            // The flag is stored at sp+0x10 and read back. It is also the third argument of every
            // FUN_02033404 call in the case B loop.
            Write32(0u + ctx.R13 + 0x10u, ctx.R1);
            ctx.R1 = Word(0u + ctx.R13 + 0x10u);
            uint r1_52 = ctx.R1;
            ctx.Z = r1_52 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ae6u, true);
            }
            else
            {
                // Step = -1 (all bits set) when the flag is set; otherwise l_02034ae6 uses +1.
                Cycles += CPUTiming.FetchCycles(0x2034ae0u, 3, true);
                ctx.R1 = 0x0u;
                ctx.R1 = ~ctx.R1;
                Cycles += CPUTiming.JumpCycles(0x2034ae8u, true);
                goto l_02034ae8;
            }
l_02034ae6:
            Cycles += CPUTiming.FetchCycles(0x2034ae0u, 1, true);
            ctx.R1 = 0x1u;
l_02034ae8:
            Cycles += CPUTiming.FetchCycles(0x2034ae0u, 6, true);
            // sp+0x34 = 2 * (word at R4+0x18) + step. With 3 and an index-2 value of 5, the flag
            // is 0, the step is +1, and sp+0x34 starts at 7 on its way to sp+0x24 = 10. With 7 and
            // 5, the flag is 1 and it starts at 13.
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(0u + ctx.R13 + 0x34u, ctx.R0);
            // An index-3 value of 0 runs the block below. Any other value goes to l_02034b56,
            // which only does anything for 2.
            ctx.R0 = Word(0u + ctx.R13 + 0x20u);
            uint r0_80 = ctx.R0;
            uint r1_57 = 0x0u;
            uint aluRes77 = r0_80 - r1_57;
            ctx.N = (int)aluRes77 < 0;
            ctx.Z = aluRes77 == 0;
            ctx.C = r0_80 >= r1_57;
            ctx.V = ((int)((r0_80 ^ r1_57) & (r0_80 ^ aluRes77)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034b56u, true);
                goto l_02034b56;
            }
            Cycles += CPUTiming.FetchCycles(0x2034ae0u, 6, true) + CPUTiming.FetchCycles(0x2034b00u, 7, true);
            // Copies the three words at +4, +8 and +0xc of the object saved at sp+0x28 into
            // sp+0x60..0x68. That buffer is passed to FUN_02032954, FUN_020625A0 and FUN_02029164
            // below.
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R0 = Word(0u + ctx.R0 + 0x4u);
            Write32(0u + ctx.R13 + 0x60u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R0 = Word(0u + ctx.R0 + 0x8u);
            Write32(0u + ctx.R13 + 0x64u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R0 = Word(0u + ctx.R0 + 0xcu);
            Write32(0u + ctx.R13 + 0x68u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x2034c74u);
            // Here R0 is the address 0x219c9ac itself, not a word loaded from it. R1 is the word
            // stored there, and the call goes through that word's entry at +0x1c.
            ctx.R0 = 0x219c9acu;
            ctx.R1 = Word(0u + ctx.R0);
            ctx.R1 = Word(0u + ctx.R1 + 0x1cu);
            uint jumpTarget16 = ctx.R1;
            ctx.R14 = 0x2034b0fu;
            Cycles += CPUTiming.JumpCycles(jumpTarget16, (jumpTarget16 & 1u) != 0);
            ctx.R14 = 0x2034b0fu;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget16)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b0eu)) return;
l_02034b0e:
            Cycles += CPUTiming.FetchCycles(0x2034b00u, 5, true);
            // The result is held in R7 until FUN_02032ADC. FUN_02034EB0 is called with R6, the
            // FUN_020281F0 result, and 0x219ca20.
            ctx.R7 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x2034c78u);
            ctx.R1 = 0x219ca20u;
            uint r0_71 = ctx.R6;
            uint r1_47 = 0x0u;
            uint aluRes73 = r0_71 + r1_47;
            ctx.N = (int)aluRes73 < 0;
            ctx.Z = aluRes73 == 0;
            ctx.C = aluRes73 < r0_71;
            ctx.V = ((int)((r0_71 ^ aluRes73) & (r1_47 ^ aluRes73)) < 0);
            ctx.R0 = aluRes73;
            // Calls FUN_02034EB0 with R6 and the constant 0x219ca20; its result is not kept.
            Cycles += CPUTiming.JumpCycles(0x2034eb0u, true);
            ctx.R14 = 0x2034b19u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b18u);
            Funcs.FUN_02034EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b18u)) return;
l_02034b18:
            Cycles += CPUTiming.FetchCycles(0x2034b00u, 4, true) + CPUTiming.FetchCycles(0x2034b20u, 4, true);
            // FUN_02032954 gets sp+0x60, 1, 0x1e and 1 in R0-R3, and a fifth argument of 1 in the
            // word at [sp].
            ctx.R0 = 0x1u;
            Write32(0u + ctx.R13, ctx.R0);
            ctx.R0 = (uint)ctx.R13 + 0x60u;
            ctx.R1 = 0x1u;
            ctx.R2 = 0x1eu;
            uint r3_2 = 0x1u;
            ctx.N = (int)r3_2 < 0;
            ctx.Z = r3_2 == 0;
            ctx.R3 = r3_2;
            Cycles += CPUTiming.JumpCycles(0x2032954u, true);
            ctx.R14 = 0x2034b29u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b28u);
            Funcs.FUN_02032954(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b28u)) return;
l_02034b28:
            Cycles += CPUTiming.FetchCycles(0x2034b20u, 4, true);
            // Calls FUN_02034EB0 again with R6 and 0, then passes the sp+0x60 buffer to
            // FUN_020625A0.
            uint r0_77 = ctx.R6;
            uint r1_54 = 0x0u;
            uint aluRes79 = r0_77 + r1_54;
            ctx.C = aluRes79 < r0_77;
            ctx.V = ((int)((r0_77 ^ aluRes79) & (r1_54 ^ aluRes79)) < 0);
            ctx.R0 = aluRes79;
            uint r1_55 = 0x0u;
            ctx.N = (int)r1_55 < 0;
            ctx.Z = r1_55 == 0;
            ctx.R1 = r1_55;
            Cycles += CPUTiming.JumpCycles(0x2034eb0u, true);
            ctx.R14 = 0x2034b31u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b30u);
            Funcs.FUN_02034EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b30u)) return;
l_02034b30:
            Cycles += CPUTiming.FetchCycles(0x2034b20u, 3, true);
            // R0 points at the copied three-word buffer at sp+0x60.
            ctx.R0 = (uint)ctx.R13 + 0x60u;
            Cycles += CPUTiming.JumpCycles(0x20625a0u, true);
            ctx.R14 = 0x2034b37u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b36u);
            Funcs.FUN_020625A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b36u)) return;
l_02034b36:
            Cycles += CPUTiming.FetchCycles(0x2034b20u, 4, true);
            // Calls FUN_02032ADC with the constant 0x219c9f0 and the table-call result saved in
            // R7.
            Cycles += CPUTiming.ReadWordCycles(0x2034c7cu);
            ctx.R0 = 0x219c9f0u;
            uint r0_82 = ctx.R7;
            uint r1_58 = 0x0u;
            uint aluRes81 = r0_82 + r1_58;
            ctx.N = (int)aluRes81 < 0;
            ctx.Z = aluRes81 == 0;
            ctx.C = aluRes81 < r0_82;
            ctx.V = ((int)((r0_82 ^ aluRes81) & (r1_58 ^ aluRes81)) < 0);
            ctx.R1 = aluRes81;
            Cycles += CPUTiming.JumpCycles(0x2032adcu, true);
            ctx.R14 = 0x2034b3fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b3eu);
            Funcs.FUN_02032ADC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b3eu)) return;
l_02034b3e:
            Cycles += CPUTiming.FetchCycles(0x2034b20u, 1, true) + CPUTiming.FetchCycles(0x2034b40u, 10, true);
            // Clears bit 0 of the word at R6+4 and then sets it again, so bit 0 ends up 1 and
            // every other bit keeps its value.
            ctx.R1 = Word(0u + ctx.R6 + 0x4u);
            ctx.R0 = 0x1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 0x1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(0u + ctx.R6 + 0x4u, ctx.R0);
            ctx.R0 = ctx.R6;
            // Calls FUN_02029164 with R6 + 0xf4 and the sp+0x60 buffer.
            uint r0_85 = ctx.R0;
            uint r1_59 = 0xf4u;
            uint aluRes87 = r0_85 + r1_59;
            ctx.N = (int)aluRes87 < 0;
            ctx.Z = aluRes87 == 0;
            ctx.C = aluRes87 < r0_85;
            ctx.V = ((int)((r0_85 ^ aluRes87) & (r1_59 ^ aluRes87)) < 0);
            ctx.R0 = aluRes87;
            ctx.R1 = (uint)ctx.R13 + 0x60u;
            Cycles += CPUTiming.JumpCycles(0x2029164u, false);
            ctx.R14 = 0x2034b55u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b54u);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b54u)) return;
l_02034b54:
            Cycles += CPUTiming.FetchCycles(0x2034b40u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034b70u, true);
            goto l_02034b70;
// For an index-3 value of 2, FUN_02030D38 is asked with the sp+0x28 value, the word at 0x219c9ac +
// 0x2c (read directly from that address) and 0x20fb0f8.
l_02034b56:
            Cycles += CPUTiming.FetchCycles(0x2034b40u, 2, true);
            uint r0_84 = ctx.R0;
            uint r1_60 = 0x2u;
            uint aluRes88 = r0_84 - r1_60;
            ctx.N = (int)aluRes88 < 0;
            ctx.Z = aluRes88 == 0;
            ctx.C = r0_84 >= r1_60;
            ctx.V = ((int)((r0_84 ^ r1_60) & (r0_84 ^ aluRes88)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034b70u, true);
                goto l_02034b70;
            }
            Cycles += CPUTiming.FetchCycles(0x2034b40u, 3, true) + CPUTiming.FetchCycles(0x2034b60u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034c74u);
            ctx.R1 = 0x219c9acu;
            // R1 is read directly at 0x219c9ac + 0x2c, without first loading the word stored at
            // 0x219c9ac.
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R1 = Word(0u + ctx.R1 + 0x2cu);
            Cycles += CPUTiming.ReadWordCycles(0x2034c6cu);
            ctx.R2 = 0x20fb0f8u;
            Cycles += CPUTiming.JumpCycles(0x2030d38u, false);
            ctx.R14 = 0x2034b67u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b66u);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b66u)) return;
l_02034b66:
            Cycles += CPUTiming.FetchCycles(0x2034b60u, 2, true);
            uint r0_86 = ctx.R0;
            uint r1_61 = 0x0u;
            uint aluRes90 = r0_86 - r1_61;
            ctx.Z = aluRes90 == 0;
            ctx.C = r0_86 >= r1_61;
            ctx.V = ((int)((r0_86 ^ r1_61) & (r0_86 ^ aluRes90)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034b70u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034b60u, 3, true);
                // A nonzero answer leads to FUN_020C2B28 being called with R0 = 0.
                uint r3_5 = 0x0u;
                ctx.N = (int)r3_5 < 0;
                ctx.Z = r3_5 == 0;
                ctx.R0 = r3_5;
                Cycles += CPUTiming.JumpCycles(0x20c2b28u, true);
                ctx.R14 = 0x2034b71u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b70u);
                Funcs.FUN_020C2B28(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b70u)) return;
            }
l_02034b70:
            Cycles += CPUTiming.FetchCycles(0x2034b60u, 3, true);
            // Repeats the case A list walk and array fill for case B, starting from the head at
            // (object + 0x10) + 4 and appending at slot R5. R5 still holds the 0 set at the start.
            ctx.R0 = Word(0u + ctx.R13 + 0x18u);
            ctx.R7 = Word(0u + ctx.R0 + 0x4u);
            Cycles += CPUTiming.JumpCycles(0x2034b9cu, true);
            goto l_02034b9c;
l_02034b76:
            Cycles += CPUTiming.FetchCycles(0x2034b60u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034b76u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034b76u);
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R1 = Word(0u + ctx.R7 + 0x2cu);
            Cycles += CPUTiming.ReadWordCycles(0x2034c6cu);
            ctx.R2 = 0x20fb0f8u;
            Cycles += CPUTiming.JumpCycles(0x2030d38u, false);
            ctx.R14 = 0x2034b81u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034b80u);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b80u)) return;
l_02034b80:
            Cycles += CPUTiming.FetchCycles(0x2034b80u, 2, true);
            uint r0_92 = ctx.R0;
            ctx.Z = r0_92 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034b9au, true);
                goto l_02034b9a;
            }
            Cycles += CPUTiming.FetchCycles(0x2034b80u, 5, true);
            uint r0_93 = ctx.R7;
            uint r1_66 = 0x0u;
            uint aluRes96 = r0_93 + r1_66;
            ctx.N = (int)aluRes96 < 0;
            ctx.Z = aluRes96 == 0;
            ctx.C = aluRes96 < r0_93;
            ctx.V = ((int)((r0_93 ^ aluRes96) & (r1_66 ^ aluRes96)) < 0);
            ctx.R0 = aluRes96;
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R1 = Word(0u + ctx.R4 + 0x14u);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget31 = ctx.R2;
            ctx.R14 = 0x2034b8fu;
            Cycles += CPUTiming.JumpCycles(jumpTarget31, (jumpTarget31 & 1u) != 0);
            ctx.R14 = 0x2034b8fu;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget31)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034b8eu)) return;
l_02034b8e:
            Cycles += CPUTiming.FetchCycles(0x2034b80u, 6, true);
            // Same slot store and 32-entry cap as in case A. Reaching 0x20 jumps past the rest of
            // the list.
            ctx.R1 = ctx.R5 << 2;
            Cycles += CPUTiming.ReadWordCycles(0x2034c70u);
            ctx.R0 = 0x2132450u;
            ctx.R5 = ctx.R5 + 0x1u;
            Write32(0u + ctx.R0 + ctx.R1, ctx.R7);
            uint r0_98 = ctx.R5 - 0x20u;
            ctx.Z = r0_98 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ba0u, true);
                goto l_02034ba0;
            }
l_02034b9a:
            Cycles += CPUTiming.FetchCycles(0x2034b80u, 1, true);
            ctx.R7 = Word(0u + ctx.R7 + 0xcu);
l_02034b9c:
            Cycles += CPUTiming.FetchCycles(0x2034b80u, 2, true);
            uint r0_100 = ctx.R7;
            uint r1_68 = 0x0u;
            uint cmp600 = r0_100 - r1_68;
            ctx.N = (int)cmp600 < 0;
            ctx.Z = cmp600 == 0;
            ctx.C = r0_100 >= r1_68;
            ctx.V = ((int)((r0_100 ^ r1_68) & (r0_100 ^ cmp600)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034b76u, true);
                goto l_02034b76;
            }
l_02034ba0:
            Cycles += CPUTiming.FetchCycles(0x2034ba0u, 3, true);
            // Unless the index-3 value is 2, FUN_020345E0 is called with 0, 0 before the stepping
            // loop. The matching call with 0, 1 follows after the reverse callbacks.
            ctx.R0 = Word(0u + ctx.R13 + 0x20u);
            uint r0_101 = ctx.R0;
            uint r1_101 = 0x2u;
            uint cmp101 = r0_101 - r1_101;
            ctx.Z = cmp101 == 0;
            ctx.C = r0_101 >= r1_101;
            ctx.V = ((int)((r0_101 ^ r1_101) & (r0_101 ^ cmp101)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034baeu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034ba0u, 4, true);
                ctx.R0 = 0x0u;
                uint r1_102 = 0x0u;
                ctx.N = (int)r1_102 < 0;
                ctx.Z = r1_102 == 0;
                ctx.R1 = r1_102;
                Cycles += CPUTiming.JumpCycles(0x20345e0u, true);
                ctx.R14 = 0x2034bafu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034baeu);
                Funcs.FUN_020345E0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034baeu)) return;
            }
l_02034bae:
            Cycles += CPUTiming.FetchCycles(0x2034ba0u, 3, true);
            // While sp+0x2c is still 0, FUN_020CCAA0 is called with 0x2e, 0, 0, 0x10 in registers
            // and a fifth argument of 0 at [sp].
            ctx.R0 = Word(0u + ctx.R13 + 0x2cu);
            uint r0_103 = ctx.R0;
            uint r1_103 = 0x0u;
            uint cmp103 = r0_103 - r1_103;
            ctx.Z = cmp103 == 0;
            ctx.C = r0_103 >= r1_103;
            ctx.V = ((int)((r0_103 ^ r1_103) & (r0_103 ^ cmp103)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034bc4u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034ba0u, 6, true) + CPUTiming.FetchCycles(0x2034bc0u, 2, true);
                ctx.R0 = 0x0u;
                Write32(0u + ctx.R13, ctx.R0);
                ctx.R0 = 0x2eu;
                ctx.R1 = 0x0u;
                ctx.R2 = 0x0u;
                uint r3_104 = 0x10u;
                ctx.N = (int)r3_104 < 0;
                ctx.Z = r3_104 == 0;
                ctx.R3 = r3_104;
                Cycles += CPUTiming.JumpCycles(0x20ccaa0u, true);
                ctx.R14 = 0x2034bc5u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034bc4u);
                Funcs.FUN_020CCAA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034bc4u)) return;
            }
l_02034bc4:
            Cycles += CPUTiming.FetchCycles(0x2034bc0u, 4, true);
            // sp+0x3c = R6 + 0xf4, the first argument of the FUN_02029164 calls in the waiting
            // loop.
            ctx.R0 = ctx.R6;
            Write32(0u + ctx.R13 + 0x3cu, ctx.R0);
            ctx.R0 = ctx.R0 + 0xf4u;
            Write32(0u + ctx.R13 + 0x3cu, ctx.R0);
l_02034bcc:
            Cycles += CPUTiming.FetchCycles(0x2034bc0u, 5, true);
            // Outer stepping loop for case B. Each pass calls FUN_02033404 with R4, the current
            // sp+0x34 and the sp+0x10 flag, waits until FUN_0203356C returns nonzero, and then
            // moves sp+0x34 by the step twice.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034bccu);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034bccu);
            ctx.R1 = Word(0u + ctx.R13 + 0x34u);
            ctx.R2 = Word(0u + ctx.R13 + 0x10u);
            uint r0_105 = ctx.R4;
            uint r1_105 = 0x0u;
            uint aluRes105 = r0_105 + r1_105;
            ctx.N = (int)aluRes105 < 0;
            ctx.Z = aluRes105 == 0;
            ctx.C = aluRes105 < r0_105;
            ctx.V = ((int)((r0_105 ^ aluRes105) & (r1_105 ^ aluRes105)) < 0);
            ctx.R0 = aluRes105;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034bd7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034bd6u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034bd6u)) return;
l_02034bd6:
            Cycles += CPUTiming.FetchCycles(0x2034bc0u, 2, true);
            // R7 = 1 is the mask cleared from the word at R6+4 in the waiting body before bit 0 is
            // set again.
            uint r7_106 = 0x1u;
            ctx.N = (int)r7_106 < 0;
            ctx.Z = r7_106 == 0;
            ctx.R7 = r7_106;
            Cycles += CPUTiming.JumpCycles(0x2034c08u, true);
            goto l_02034c08;
l_02034bda:
            Cycles += CPUTiming.FetchCycles(0x2034bc0u, 3, true) + CPUTiming.FetchCycles(0x2034be0u, 9, true);
            // Waiting body, run each time FUN_0203356C returns zero. It copies the three words at
            // +0x24, +0x28 and +0x2c of the structure at R4+0x14 into sp+0x6c..0x74.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034bdau);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034bdau);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x24u);
            Write32(0u + ctx.R13 + 0x6cu, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x28u);
            Write32(0u + ctx.R13 + 0x70u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x2cu);
            Write32(0u + ctx.R13 + 0x74u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x14u);
            uint r0_107 = ctx.R0;
            uint r1_107 = 0x0u;
            uint aluRes107 = r0_107 - r1_107;
            ctx.N = (int)aluRes107 < 0;
            ctx.Z = aluRes107 == 0;
            ctx.C = r0_107 >= r1_107;
            ctx.V = ((int)((r0_107 ^ r1_107) & (r0_107 ^ aluRes107)) < 0);
            // With sp+0x14 at zero, only FUN_020249A8 runs in this body.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c04u, true);
            }
            else
            {
                // Otherwise it sets bit 0 of R6+4 (clearing the R7 = 1 mask first) and calls
                // FUN_02029164 with the sp+0x3c value and the sp+0x6c buffer.
                Cycles += CPUTiming.FetchCycles(0x2034be0u, 7, true) + CPUTiming.FetchCycles(0x2034c00u, 2, true);
                ctx.R1 = Word(0u + ctx.R6 + 0x4u);
                ctx.R0 = 0x1u;
                ctx.R1 = ctx.R1 & ~ctx.R7;
                uint r0_108 = ctx.R0 | ctx.R1;
                ctx.N = (int)r0_108 < 0;
                ctx.Z = r0_108 == 0;
                ctx.R0 = r0_108;
                Write32(0u + ctx.R6 + 0x4u, ctx.R0);
                ctx.R0 = Word(0u + ctx.R13 + 0x3cu);
                ctx.R1 = (uint)ctx.R13 + 0x6cu;
                Cycles += CPUTiming.JumpCycles(0x2029164u, false);
                ctx.R14 = 0x2034c05u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034c04u);
                Funcs.FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c04u)) return;
            }
l_02034c04:
            Cycles += CPUTiming.FetchCycles(0x2034c00u, 2, true);
            // FUN_020249A8 runs once on every pass through the waiting body, before FUN_0203356C
            // is asked again.
            Cycles += CPUTiming.JumpCycles(0x20249a8u, true);
            ctx.R14 = 0x2034c09u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034c08u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c08u)) return;
l_02034c08:
            Cycles += CPUTiming.FetchCycles(0x2034c00u, 3, true);
            // FUN_0203356C gets the word at R4+8. This first test comes before any waiting body
            // runs, so if it is already nonzero the body is skipped entirely.
            ctx.R0 = Word(0u + ctx.R4 + 0x8u);
            Cycles += CPUTiming.JumpCycles(0x203356cu, true);
            ctx.R14 = 0x2034c0fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034c0eu);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c0eu)) return;
l_02034c0e:
            Cycles += CPUTiming.FetchCycles(0x2034c00u, 2, true);
            uint r0_109 = ctx.R0;
            ctx.Z = r0_109 == 0;
            // Zero repeats the waiting body; nonzero moves on to the step.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034bdau, true);
                goto l_02034bda;
            }
            Cycles += CPUTiming.FetchCycles(0x2034c00u, 3, true);
            // The step is -1 when the sp+0x10 flag is set and +1 when it is clear.
            ctx.R0 = Word(0u + ctx.R13 + 0x10u);
            uint r0_110 = ctx.R0;
            ctx.Z = r0_110 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c1eu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034c00u, 3, true);
                ctx.R1 = 0x0u;
                ctx.R1 = ~ctx.R1;
                Cycles += CPUTiming.JumpCycles(0x2034c20u, true);
                goto l_02034c20;
            }
l_02034c1e:
            Cycles += CPUTiming.FetchCycles(0x2034c00u, 1, true);
            ctx.R1 = 0x1u;
l_02034c20:
            Cycles += CPUTiming.FetchCycles(0x2034c20u, 6, true);
            // sp+0x34 moves by one step and is stored back.
            ctx.R0 = Word(0u + ctx.R13 + 0x34u);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Word(0u + ctx.R13 + 0x24u);
            Write32(0u + ctx.R13 + 0x34u, ctx.R0);
            // The loop exits only when this first step lands exactly on sp+0x24. With start 7,
            // step +1 and target 10, FUN_02033404 sees 7 and then 9, and the loop stops at 10.
            // With 13, step -1 and target 10, it sees 13 and 11.
            uint cmp111 = ctx.R1 - ctx.R0;
            ctx.Z = cmp111 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c42u, true);
                goto l_02034c42;
            }
            Cycles += CPUTiming.FetchCycles(0x2034c20u, 3, true);
            // If the value did not land on the target, it moves by a second step, and the loop
            // calls FUN_02033404 with the new value.
            ctx.R0 = Word(0u + ctx.R13 + 0x10u);
            uint r0_112 = ctx.R0;
            ctx.Z = r0_112 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c38u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034c20u, 3, true);
                ctx.R1 = 0x0u;
                ctx.R1 = ~ctx.R1;
                Cycles += CPUTiming.JumpCycles(0x2034c3au, true);
                goto l_02034c3a;
            }
l_02034c38:
            Cycles += CPUTiming.FetchCycles(0x2034c20u, 1, true);
            ctx.R1 = 0x1u;
l_02034c3a:
            Cycles += CPUTiming.FetchCycles(0x2034c20u, 3, true) + CPUTiming.FetchCycles(0x2034c40u, 1, true);
            // The second step is stored without its own equality check, so only the values after
            // the first step of each pass are compared with sp+0x24.
            ctx.R0 = Word(0u + ctx.R13 + 0x34u);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(0u + ctx.R13 + 0x34u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x2034bccu, true);
            goto l_02034bcc;
l_02034c42:
            Cycles += CPUTiming.FetchCycles(0x2034c40u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034c70u);
            // R7 becomes the array base for the reverse callbacks, which run in the same way as in
            // case A.
            ctx.R7 = 0x2132450u;
            Cycles += CPUTiming.JumpCycles(0x2034c52u, true);
            goto l_02034c52;
l_02034c46:
            Cycles += CPUTiming.FetchCycles(0x2034c40u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034c46u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034c46u);
            // LSL #2 scales the slot number to a byte offset, and C receives bit 30 of R5, the
            // last bit shifted out.
            uint r0_113 = ctx.R5 << 2;
            ctx.C = ((ctx.R5 & 0x40000000u) != 0);
            ctx.R0 = r0_113;
            ctx.R0 = Word(0u + ctx.R7 + ctx.R0);
            uint r1_114 = 0x0u;
            ctx.N = (int)r1_114 < 0;
            ctx.Z = r1_114 == 0;
            ctx.R1 = r1_114;
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget115 = ctx.R2;
            ctx.R14 = 0x2034c53u;
            Cycles += CPUTiming.JumpCycles(jumpTarget115, (jumpTarget115 & 1u) != 0);
            ctx.R14 = 0x2034c53u;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget115)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c52u)) return;
l_02034c52:
            Cycles += CPUTiming.FetchCycles(0x2034c40u, 2, true);
            // The same decrement-and-test as in case A: it visits slots R5-1 down to 0 and leaves
            // R5 = 0xFFFFFFFF.
            uint r0_116 = ctx.R5;
            uint r1_116 = 0x1u;
            uint aluRes116 = r0_116 - r1_116;
            ctx.C = r0_116 >= r1_116;
            ctx.V = ((int)((r0_116 ^ r1_116) & (r0_116 ^ aluRes116)) < 0);
            ctx.R5 = aluRes116;
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c46u, true);
                goto l_02034c46;
            }
            Cycles += CPUTiming.FetchCycles(0x2034c40u, 3, true);
            // Unless the index-3 value is 2, FUN_020345E0 is called with 0, 1. Then l_02034e82
            // calls FUN_02033404 with R4, sp+0x24 and 0.
            ctx.R0 = Word(0u + ctx.R13 + 0x20u);
            uint r0_117 = ctx.R0;
            uint r1_117 = 0x2u;
            uint cmp117 = r0_117 - r1_117;
            ctx.Z = cmp117 == 0;
            ctx.C = r0_117 >= r1_117;
            ctx.V = ((int)((r0_117 ^ r1_117) & (r0_117 ^ cmp117)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c64u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034c40u, 2, true) + CPUTiming.FetchCycles(0x2034c60u, 2, true);
                ctx.R0 = 0x0u;
                uint r1_118 = 0x1u;
                ctx.N = (int)r1_118 < 0;
                ctx.Z = r1_118 == 0;
                ctx.R1 = r1_118;
                Cycles += CPUTiming.JumpCycles(0x20345e0u, true);
                ctx.R14 = 0x2034c65u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034c64u);
                Funcs.FUN_020345E0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c64u)) return;
            }
l_02034c64:
            Cycles += CPUTiming.FetchCycles(0x2034c60u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034e82u, true);
            goto l_02034e82;
l_02034c80:
            Cycles += CPUTiming.FetchCycles(0x2034c80u, 4, true);
            // Case C: the start value comes from index 5 when the first word of the block, minus
            // 1, is greater than 5 (signed); otherwise it comes from the word at R4+0x18. R7
            // becomes twice that value.
            ctx.R0 = Word(0u + ctx.R13 + 0x50u);
            ctx.R0 = ctx.R0 - 0x1u;
            uint r0_119 = ctx.R0;
            uint r1_119 = 0x5u;
            uint aluRes119 = r0_119 - r1_119;
            ctx.N = (int)aluRes119 < 0;
            ctx.Z = aluRes119 == 0;
            ctx.C = r0_119 >= r1_119;
            ctx.V = ((int)((r0_119 ^ r1_119) & (r0_119 ^ aluRes119)) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034c92u, true);
                goto l_02034c92;
            }
            // Reads index 5 through FUN_02032D04.
            Cycles += CPUTiming.FetchCycles(0x2034c80u, 4, true);
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_120 = 0x5u;
            ctx.N = (int)r1_120 < 0;
            ctx.Z = r1_120 == 0;
            ctx.R1 = r1_120;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2034c91u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034c90u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034c90u)) return;
l_02034c90:
            Cycles += CPUTiming.FetchCycles(0x2034c80u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034c94u, true);
            goto l_02034c94;
l_02034c92:
            Cycles += CPUTiming.FetchCycles(0x2034c80u, 1, true);
            ctx.R0 = Word(0u + ctx.R4 + 0x18u);
l_02034c94:
            Cycles += CPUTiming.FetchCycles(0x2034c80u, 4, true);
            // sp+0xc = 1 when sp+0x24 is less than R7 (signed), which makes the step -1. Otherwise
            // it is 0 and the step is +1; R7 = 6 with sp+0x24 = 10 gives 0 and +1.
            ctx.R7 = ctx.R0 << 1;
            ctx.R0 = Word(0u + ctx.R13 + 0x24u);
            uint r0_121 = ctx.R0;
            uint r1_121 = ctx.R7;
            uint cmp121 = r0_121 - r1_121;
            ctx.N = (int)cmp121 < 0;
            ctx.V = ((int)((r0_121 ^ r1_121) & (r0_121 ^ cmp121)) < 0);
            // N == V after the subtraction means sp+0x24 >= R7 as signed values.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ca0u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034c80u, 2, true);
                ctx.R0 = 0x1u;
                Cycles += CPUTiming.JumpCycles(0x2034ca2u, true);
                goto l_02034ca2;
            }
l_02034ca0:
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 1, true);
            ctx.R0 = 0x0u;
l_02034ca2:
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 5, true);
            Write32(0u + ctx.R13 + 0xcu, ctx.R0);
            // sp+8 is the index-6 value when the first word minus 1 is greater than 6, and -1
            // otherwise. -1 selects the loop that waits for FUN_0203356C; any other value selects
            // the counted loop.
            ctx.R0 = Word(0u + ctx.R13 + 0x50u);
            ctx.R0 = ctx.R0 - 0x1u;
            uint r0_122 = ctx.R0;
            uint r1_122 = 0x6u;
            uint aluRes122 = r0_122 - r1_122;
            ctx.N = (int)aluRes122 < 0;
            ctx.Z = aluRes122 == 0;
            ctx.C = r0_122 >= r1_122;
            ctx.V = ((int)((r0_122 ^ r1_122) & (r0_122 ^ aluRes122)) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034cb6u, true);
                goto l_02034cb6;
            }
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 4, true);
            ctx.R0 = (uint)ctx.R13 + 0x50u;
            uint r1_123 = 0x6u;
            ctx.N = (int)r1_123 < 0;
            ctx.Z = r1_123 == 0;
            ctx.R1 = r1_123;
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x2034cb5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034cb4u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034cb4u)) return;
l_02034cb4:
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034cbau, true);
            goto l_02034cba;
l_02034cb6:
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 2, true);
            ctx.R0 = 0x0u;
            ctx.R0 = ~ctx.R0;
l_02034cba:
            Cycles += CPUTiming.FetchCycles(0x2034ca0u, 3, true) + CPUTiming.FetchCycles(0x2034cc0u, 2, true);
            Write32(0u + ctx.R13 + 0x8u, ctx.R0);
            // sp+4 = 1 when the first word minus 1 is at most 7 (signed), and 0 when it is larger.
            // A value of 1 leads to FUN_02024730(8, 3) after the first step.
            ctx.R0 = Word(0u + ctx.R13 + 0x50u);
            ctx.R0 = ctx.R0 - 0x1u;
            uint r0_124 = ctx.R0;
            uint r1_124 = 0x7u;
            uint aluRes124 = r0_124 - r1_124;
            ctx.N = (int)aluRes124 < 0;
            ctx.Z = aluRes124 == 0;
            ctx.V = ((int)((r0_124 ^ r1_124) & (r0_124 ^ aluRes124)) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034cc8u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034cc0u, 2, true);
                ctx.R0 = 0x1u;
                Cycles += CPUTiming.JumpCycles(0x2034ccau, true);
                goto l_02034cca;
            }
l_02034cc8:
            Cycles += CPUTiming.FetchCycles(0x2034cc0u, 1, true);
            ctx.R0 = 0x0u;
l_02034cca:
            Cycles += CPUTiming.FetchCycles(0x2034cc0u, 6, true);
            Write32(0u + ctx.R13 + 0x4u, ctx.R0);
            // FUN_02033404 is called once with R4, the target at sp+0x24 and 0 before stepping
            // starts.
            ctx.R1 = Word(0u + ctx.R13 + 0x24u);
            uint r0_125 = ctx.R4;
            uint r1_125 = 0x0u;
            uint aluRes125 = r0_125 + r1_125;
            ctx.C = aluRes125 < r0_125;
            ctx.V = ((int)((r0_125 ^ aluRes125) & (r1_125 ^ aluRes125)) < 0);
            ctx.R0 = aluRes125;
            uint r2_126 = 0x0u;
            ctx.N = (int)r2_126 < 0;
            ctx.Z = r2_126 == 0;
            ctx.R2 = r2_126;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034cd7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034cd6u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034cd6u)) return;
l_02034cd6:
            Cycles += CPUTiming.FetchCycles(0x2034cc0u, 5, true) + CPUTiming.FetchCycles(0x2034ce0u, 7, true);
            // Copies the three words at +0x24..+0x2c of the structure at R4+0x14 into
            // sp+0x78..0x80 and passes that buffer to FUN_020625A0. The middle word is then set to
            // 0 before the buffer is used again.
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x24u);
            Write32(0u + ctx.R13 + 0x78u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x28u);
            Write32(0u + ctx.R13 + 0x7cu, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x2cu);
            Write32(0u + ctx.R13 + 0x80u, ctx.R0);
            ctx.R0 = (uint)ctx.R13 + 0x78u;
            Cycles += CPUTiming.JumpCycles(0x20625a0u, true);
            ctx.R14 = 0x2034cefu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034ceeu);
            Funcs.FUN_020625A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034ceeu)) return;
l_02034cee:
            Cycles += CPUTiming.FetchCycles(0x2034ce0u, 5, true);
            // FUN_020281F0 is called with 0. This time its result is used from R0 only, and R6
            // keeps the earlier result.
            ctx.R0 = 0x0u;
            Write32(0u + ctx.R13 + 0x7cu, ctx.R0);
            uint r0_127 = 0x0u;
            ctx.N = (int)r0_127 < 0;
            ctx.Z = r0_127 == 0;
            ctx.R0 = r0_127;
            Cycles += CPUTiming.JumpCycles(0x20281f0u, false);
            ctx.R14 = 0x2034cf9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034cf8u);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034cf8u)) return;
l_02034cf8:
            Cycles += CPUTiming.FetchCycles(0x2034ce0u, 4, true) + CPUTiming.FetchCycles(0x2034d00u, 6, true);
            // Sets bit 0 of the word at result + 4, leaving the other bits as they were, and then
            // calls FUN_02029164 with result + 0xf4 and the sp+0x78 buffer.
            ctx.R1 = Word(0u + ctx.R0 + 0x4u);
            ctx.R2 = 0x1u;
            ctx.R1 = ctx.R1 & ~ctx.R2;
            ctx.R2 = 0x1u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write32(0u + ctx.R0 + 0x4u, ctx.R1);
            uint r0_128 = ctx.R0;
            uint r1_128 = 0xf4u;
            uint aluRes128 = r0_128 + r1_128;
            ctx.N = (int)aluRes128 < 0;
            ctx.Z = aluRes128 == 0;
            ctx.C = aluRes128 < r0_128;
            ctx.V = ((int)((r0_128 ^ aluRes128) & (r1_128 ^ aluRes128)) < 0);
            ctx.R0 = aluRes128;
            ctx.R1 = (uint)ctx.R13 + 0x78u;
            Cycles += CPUTiming.JumpCycles(0x2029164u, false);
            ctx.R14 = 0x2034d0du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d0cu);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d0cu)) return;
l_02034d0c:
            Cycles += CPUTiming.FetchCycles(0x2034d00u, 3, true);
            // Case C's list walk keeps the current node at sp+0x38 rather than in R7, because R7
            // holds the starting position for the stepping that follows.
            ctx.R0 = Word(0u + ctx.R13 + 0x18u);
            ctx.R0 = Word(0u + ctx.R0 + 0x4u);
            Cycles += CPUTiming.JumpCycles(0x2034d3eu, true);
            goto l_02034d3e;
l_02034d12:
            Cycles += CPUTiming.FetchCycles(0x2034d00u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034d12u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034d12u);
            // Same filter as the other walks: FUN_02030D38 with the sp+0x28 value, the node's word
            // at +0x2c and 0x20fb0f8.
            ctx.R1 = Word(0u + ctx.R13 + 0x38u);
            ctx.R0 = Word(0u + ctx.R13 + 0x28u);
            ctx.R1 = Word(0u + ctx.R1 + 0x2cu);
            Cycles += CPUTiming.ReadWordCycles(0x2034ea8u);
            ctx.R2 = 0x20fb0f8u;
            Cycles += CPUTiming.JumpCycles(0x2030d38u, false);
            ctx.R14 = 0x2034d1fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d1eu);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d1eu)) return;
l_02034d1e:
            Cycles += CPUTiming.FetchCycles(0x2034d00u, 1, true) + CPUTiming.FetchCycles(0x2034d20u, 1, true);
            uint r0_129 = ctx.R0;
            uint r1_129 = 0x0u;
            uint aluRes129 = r0_129 - r1_129;
            ctx.N = (int)aluRes129 < 0;
            ctx.Z = aluRes129 == 0;
            ctx.C = r0_129 >= r1_129;
            ctx.V = ((int)((r0_129 ^ r1_129) & (r0_129 ^ aluRes129)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d3au, true);
                goto l_02034d3a;
            }
            // A node that passes is called through its table entry at +0x14 with R1 = the word at
            // R4+0x14.
            Cycles += CPUTiming.FetchCycles(0x2034d20u, 5, true);
            ctx.R0 = Word(0u + ctx.R13 + 0x38u);
            ctx.R1 = Word(0u + ctx.R4 + 0x14u);
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget130 = ctx.R2;
            ctx.R14 = 0x2034d2du;
            Cycles += CPUTiming.JumpCycles(jumpTarget130, (jumpTarget130 & 1u) != 0);
            ctx.R14 = 0x2034d2du;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget130)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d2cu)) return;
l_02034d2c:
            Cycles += CPUTiming.FetchCycles(0x2034d20u, 7, true);
            // Stores the node in slot R5 and increments R5. The zero test is done on R5 - 0x20
            // before the store, and reaching 32 skips the rest of the list.
            ctx.R2 = ctx.R5 << 2;
            ctx.R5 = ctx.R5 + 0x1u;
            ctx.R1 = Word(0u + ctx.R13 + 0x38u);
            Cycles += CPUTiming.ReadWordCycles(0x2034eacu);
            ctx.R0 = 0x2132450u;
            uint r5_131 = ctx.R5 - 0x20u;
            ctx.Z = r5_131 == 0;
            Write32(0u + ctx.R0 + ctx.R2, ctx.R1);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d46u, true);
                goto l_02034d46;
            }
l_02034d3a:
            Cycles += CPUTiming.FetchCycles(0x2034d20u, 2, true);
            // Loads the next link at +0xc of the node and stores it back into sp+0x38. Zero ends
            // the walk.
            ctx.R0 = Word(0u + ctx.R13 + 0x38u);
            ctx.R0 = Word(0u + ctx.R0 + 0xcu);
l_02034d3e:
            Cycles += CPUTiming.FetchCycles(0x2034d20u, 1, true) + CPUTiming.FetchCycles(0x2034d40u, 3, true);
            Write32(0u + ctx.R13 + 0x38u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x38u);
            uint r0_132 = ctx.R0;
            uint r1_132 = 0x0u;
            uint cmp132 = r0_132 - r1_132;
            ctx.N = (int)cmp132 < 0;
            ctx.Z = cmp132 == 0;
            ctx.C = r0_132 >= r1_132;
            ctx.V = ((int)((r0_132 ^ r1_132) & (r0_132 ^ cmp132)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d12u, true);
                goto l_02034d12;
            }
l_02034d46:
            Cycles += CPUTiming.FetchCycles(0x2034d40u, 5, true);
            // FUN_02033404 is called with R4, the starting R7 and 0. R7 then moves one step in the
            // direction chosen by sp+0xc.
            ctx.R0 = ctx.R4;
            uint r1_72 = ctx.R7;
            uint r2_8 = 0x0u;
            uint aluRes101 = r1_72 + r2_8;
            ctx.C = aluRes101 < r1_72;
            ctx.V = ((int)((r1_72 ^ aluRes101) & (r2_8 ^ aluRes101)) < 0);
            ctx.R1 = aluRes101;
            uint r2_9 = 0x0u;
            ctx.N = (int)r2_9 < 0;
            ctx.Z = r2_9 == 0;
            ctx.R2 = r2_9;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034d51u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d50u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d50u)) return;
l_02034d50:
            Cycles += CPUTiming.FetchCycles(0x2034d40u, 3, true);
            ctx.R0 = Word(0u + ctx.R13 + 0xcu);
            uint r0_133 = ctx.R0;
            ctx.Z = r0_133 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d5cu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034d40u, 3, true);
                ctx.R0 = 0x0u;
                ctx.R0 = ctx.R0 - 0x1u;
                Cycles += CPUTiming.JumpCycles(0x2034d5eu, true);
                goto l_02034d5e;
            }
l_02034d5c:
            Cycles += CPUTiming.FetchCycles(0x2034d40u, 1, true);
            ctx.R0 = 0x1u;
l_02034d5e:
            Cycles += CPUTiming.FetchCycles(0x2034d40u, 1, true) + CPUTiming.FetchCycles(0x2034d60u, 3, true);
            // R7 += ±1. The outer loop below compares against sp+0x24 only after its own first
            // step.
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R0 = Word(0u + ctx.R13 + 0x4u);
            uint r0_134 = ctx.R0;
            uint r1_134 = 0x1u;
            uint cmp134 = r0_134 - r1_134;
            ctx.Z = cmp134 == 0;
            ctx.C = r0_134 >= r1_134;
            ctx.V = ((int)((r0_134 ^ r1_134) & (r0_134 ^ cmp134)) < 0);
            // Calls FUN_02024730(8, 3) only when sp+4 is exactly 1.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d6eu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034d60u, 4, true);
                ctx.R0 = 0x8u;
                uint r1_135 = 0x3u;
                ctx.N = (int)r1_135 < 0;
                ctx.Z = r1_135 == 0;
                ctx.R1 = r1_135;
                Cycles += CPUTiming.JumpCycles(0x2024730u, true);
                ctx.R14 = 0x2034d6fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d6eu);
                Funcs.FUN_02024730(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d6eu)) return;
            }
l_02034d6e:
            Cycles += CPUTiming.FetchCycles(0x2034d60u, 4, true);
            // In case C, FUN_020345E0 is called with 0, 0 whatever the index-3 value.
            ctx.R0 = 0x0u;
            uint r1_136 = 0x0u;
            ctx.N = (int)r1_136 < 0;
            ctx.Z = r1_136 == 0;
            ctx.R1 = r1_136;
            Cycles += CPUTiming.JumpCycles(0x20345e0u, true);
            ctx.R14 = 0x2034d77u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d76u);
            Funcs.FUN_020345E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d76u)) return;
l_02034d76:
            Cycles += CPUTiming.FetchCycles(0x2034d60u, 3, true);
            // While sp+0x2c is 0, FUN_020CCAA0 is called with 0x2e, 0, 0, 0x10 and a fifth
            // argument of 0 at [sp].
            ctx.R0 = Word(0u + ctx.R13 + 0x2cu);
            uint r0_137 = ctx.R0;
            uint r1_137 = 0x0u;
            uint cmp137 = r0_137 - r1_137;
            ctx.Z = cmp137 == 0;
            ctx.C = r0_137 >= r1_137;
            ctx.V = ((int)((r0_137 ^ r1_137) & (r0_137 ^ cmp137)) < 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034d8cu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034d60u, 2, true) + CPUTiming.FetchCycles(0x2034d80u, 6, true);
                ctx.R0 = 0x0u;
                Write32(0u + ctx.R13, ctx.R0);
                ctx.R0 = 0x2eu;
                ctx.R1 = 0x0u;
                ctx.R2 = 0x0u;
                uint r3_138 = 0x10u;
                ctx.N = (int)r3_138 < 0;
                ctx.Z = r3_138 == 0;
                ctx.R3 = r3_138;
                Cycles += CPUTiming.JumpCycles(0x20ccaa0u, true);
                ctx.R14 = 0x2034d8du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034d8cu);
                Funcs.FUN_020CCAA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034d8cu)) return;
            }
l_02034d8c:
            Cycles += CPUTiming.FetchCycles(0x2034d80u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034d8cu);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034d8cu);
            ctx.R1 = 0x0u;
            // Outer loop of case C. sp+8 == -1 selects the waiting form at l_02034da0 and
            // l_02034dae; any other value goes to the counted form at l_02034dea. Both forms begin
            // with FUN_02033404 called with R4, R7 and the sp+0xc flag.
            ctx.R0 = Word(0u + ctx.R13 + 0x8u);
            ctx.R1 = ~ctx.R1;
            uint cmp139 = ctx.R0 - ctx.R1;
            ctx.Z = cmp139 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034deau, true);
                goto l_02034dea;
            }
            Cycles += CPUTiming.FetchCycles(0x2034d80u, 5, true);
            ctx.R2 = Word(0u + ctx.R13 + 0xcu);
            ctx.R0 = ctx.R4;
            uint r0_140 = ctx.R7;
            uint r1_140 = 0x0u;
            uint aluRes140 = r0_140 + r1_140;
            ctx.N = (int)aluRes140 < 0;
            ctx.Z = aluRes140 == 0;
            ctx.C = aluRes140 < r0_140;
            ctx.V = ((int)((r0_140 ^ aluRes140) & (r1_140 ^ aluRes140)) < 0);
            ctx.R1 = aluRes140;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034da1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034da0u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034da0u)) return;
l_02034da0:
            Cycles += CPUTiming.FetchCycles(0x2034da0u, 7, true);
            // The waiting form refreshes sp+0x40 = R6 + 0xf4 and the bit mask sp+0x48 = 1 on every
            // outer pass, then goes to the FUN_0203356C test.
            ctx.R0 = ctx.R6;
            Write32(0u + ctx.R13 + 0x40u, ctx.R0);
            uint r0_141 = ctx.R0;
            uint r1_141 = 0xf4u;
            uint aluRes141 = r0_141 + r1_141;
            ctx.C = aluRes141 < r0_141;
            ctx.V = ((int)((r0_141 ^ aluRes141) & (r1_141 ^ aluRes141)) < 0);
            ctx.R0 = aluRes141;
            Write32(0u + ctx.R13 + 0x40u, ctx.R0);
            uint r0_142 = 0x1u;
            ctx.N = (int)r0_142 < 0;
            ctx.Z = r0_142 == 0;
            ctx.R0 = r0_142;
            Write32(0u + ctx.R13 + 0x48u, ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x2034ddeu, true);
            goto l_02034dde;
l_02034dae:
            Cycles += CPUTiming.FetchCycles(0x2034da0u, 9, true) + CPUTiming.FetchCycles(0x2034dc0u, 3, true);
            // Waiting body, run while FUN_0203356C returns zero. It copies the three words at
            // +0x24..+0x2c of the structure at R4+0x14 into sp+0x84..0x8c.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034daeu);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034daeu);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x24u);
            Write32(0u + ctx.R13 + 0x84u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x28u);
            Write32(0u + ctx.R13 + 0x88u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x2cu);
            Write32(0u + ctx.R13 + 0x8cu, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x14u);
            uint r0_143 = ctx.R0;
            uint r1_143 = 0x0u;
            uint aluRes143 = r0_143 - r1_143;
            ctx.N = (int)aluRes143 < 0;
            ctx.Z = aluRes143 == 0;
            ctx.C = r0_143 >= r1_143;
            ctx.V = ((int)((r0_143 ^ r1_143) & (r0_143 ^ aluRes143)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ddau, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034dc0u, 10, true);
                // With sp+0x14 nonzero, the sp+0x48 mask is cleared from R6+4, bit 0 is set, and
                // FUN_02029164 is called with the sp+0x40 value and the sp+0x84 buffer.
                ctx.R1 = Word(0u + ctx.R6 + 0x4u);
                ctx.R0 = Word(0u + ctx.R13 + 0x48u);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 0x1u;
                uint r0_144 = ctx.R0 | ctx.R1;
                ctx.N = (int)r0_144 < 0;
                ctx.Z = r0_144 == 0;
                ctx.R0 = r0_144;
                Write32(0u + ctx.R6 + 0x4u, ctx.R0);
                ctx.R0 = Word(0u + ctx.R13 + 0x40u);
                ctx.R1 = (uint)ctx.R13 + 0x84u;
                Cycles += CPUTiming.JumpCycles(0x2029164u, false);
                ctx.R14 = 0x2034ddbu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034ddau);
                Funcs.FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034ddau)) return;
            }
l_02034dda:
            Cycles += CPUTiming.FetchCycles(0x2034dc0u, 2, true);
            // FUN_020249A8 runs on each waiting pass before FUN_0203356C is asked again.
            Cycles += CPUTiming.JumpCycles(0x20249a8u, true);
            ctx.R14 = 0x2034ddfu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034ddeu);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034ddeu)) return;
l_02034dde:
            Cycles += CPUTiming.FetchCycles(0x2034dc0u, 1, true) + CPUTiming.FetchCycles(0x2034de0u, 2, true);
            // FUN_0203356C gets the word at R4+8. Zero repeats the waiting body, and nonzero goes
            // to the step at l_02034e3e.
            ctx.R0 = Word(0u + ctx.R4 + 0x8u);
            Cycles += CPUTiming.JumpCycles(0x203356cu, true);
            ctx.R14 = 0x2034de5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034de4u);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034de4u)) return;
l_02034de4:
            Cycles += CPUTiming.FetchCycles(0x2034de0u, 2, true);
            uint r0_145 = ctx.R0;
            ctx.Z = r0_145 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034daeu, true);
                goto l_02034dae;
            }
            Cycles += CPUTiming.FetchCycles(0x2034de0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2034e3eu, true);
            goto l_02034e3e;
l_02034dea:
            Cycles += CPUTiming.FetchCycles(0x2034de0u, 5, true);
            // The counted form calls FUN_02033404 with R4, R7 and the sp+0xc flag, then sets
            // sp+0x44 = R6 + 0xf4 and the mask sp+0x4c = 1.
            ctx.R2 = Word(0u + ctx.R13 + 0xcu);
            ctx.R0 = ctx.R4;
            uint r0_146 = ctx.R7;
            uint r1_146 = 0x0u;
            uint aluRes146 = r0_146 + r1_146;
            ctx.N = (int)aluRes146 < 0;
            ctx.Z = aluRes146 == 0;
            ctx.C = aluRes146 < r0_146;
            ctx.V = ((int)((r0_146 ^ aluRes146) & (r1_146 ^ aluRes146)) < 0);
            ctx.R1 = aluRes146;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034df5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034df4u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034df4u)) return;
l_02034df4:
            Cycles += CPUTiming.FetchCycles(0x2034de0u, 6, true) + CPUTiming.FetchCycles(0x2034e00u, 1, true);
            // sp+0x44 and sp+0x4c hold the FUN_02029164 argument and the bit mask used by the
            // counted body.
            ctx.R0 = ctx.R6;
            Write32(0u + ctx.R13 + 0x44u, ctx.R0);
            ctx.R0 = ctx.R0 + 0xf4u;
            Write32(0u + ctx.R13 + 0x44u, ctx.R0);
            ctx.R0 = 0x1u;
            Write32(0u + ctx.R13 + 0x4cu, ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x2034e38u, true);
            goto l_02034e38;
l_02034e02:
            Cycles += CPUTiming.FetchCycles(0x2034e00u, 12, true);
            // Counted body: copies the three words at +0x24..+0x2c of the structure at R4+0x14
            // into sp+0x90..0x98. With sp+0x14 nonzero, it also sets bit 0 of R6+4 and calls
            // FUN_02029164 on that buffer.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034e02u);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034e02u);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x24u);
            Write32(0u + ctx.R13 + 0x90u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x28u);
            Write32(0u + ctx.R13 + 0x94u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R4 + 0x14u);
            ctx.R0 = Word(0u + ctx.R0 + 0x2cu);
            Write32(0u + ctx.R13 + 0x98u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x14u);
            uint r0_147 = ctx.R0;
            uint r1_147 = 0x0u;
            uint aluRes147 = r0_147 - r1_147;
            ctx.N = (int)aluRes147 < 0;
            ctx.Z = aluRes147 == 0;
            ctx.C = r0_147 >= r1_147;
            ctx.V = ((int)((r0_147 ^ r1_147) & (r0_147 ^ aluRes147)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e2eu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034e00u, 3, true) + CPUTiming.FetchCycles(0x2034e20u, 7, true);
                // The sp+0x4c mask is cleared and bit 0 is set, so bit 0 of R6+4 ends up 1.
                ctx.R1 = Word(0u + ctx.R6 + 0x4u);
                ctx.R0 = Word(0u + ctx.R13 + 0x4cu);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 0x1u;
                uint r0_148 = ctx.R0 | ctx.R1;
                ctx.N = (int)r0_148 < 0;
                ctx.Z = r0_148 == 0;
                ctx.R0 = r0_148;
                Write32(0u + ctx.R6 + 0x4u, ctx.R0);
                ctx.R0 = Word(0u + ctx.R13 + 0x44u);
                ctx.R1 = (uint)ctx.R13 + 0x90u;
                Cycles += CPUTiming.JumpCycles(0x2029164u, false);
                ctx.R14 = 0x2034e2fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034e2eu);
                Funcs.FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034e2eu)) return;
            }
l_02034e2e:
            Cycles += CPUTiming.FetchCycles(0x2034e20u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x20249a8u, true);
            ctx.R14 = 0x2034e33u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034e32u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034e32u)) return;
l_02034e32:
            Cycles += CPUTiming.FetchCycles(0x2034e20u, 3, true);
            // sp+8 is decremented and stored, so the count is used up across outer passes. If sp+8
            // is 3, the first pass runs the body three times and leaves it at 0, and later passes
            // run the body no more. It never returns to -1, so the form does not switch.
            ctx.R0 = Word(0u + ctx.R13 + 0x8u);
            ctx.R0 = ctx.R0 - 0x1u;
            Write32(0u + ctx.R13 + 0x8u, ctx.R0);
l_02034e38:
            Cycles += CPUTiming.FetchCycles(0x2034e20u, 3, true);
            // The body runs while sp+8 is greater than zero (signed); 0, or a negative index-6
            // value, runs it no times.
            ctx.R0 = Word(0u + ctx.R13 + 0x8u);
            uint r0_149 = ctx.R0;
            uint r1_149 = 0x0u;
            uint aluRes149 = r0_149 - r1_149;
            ctx.N = (int)aluRes149 < 0;
            ctx.Z = aluRes149 == 0;
            ctx.V = ((int)((r0_149 ^ r1_149) & (r0_149 ^ aluRes149)) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e02u, true);
                goto l_02034e02;
            }
l_02034e3e:
            Cycles += CPUTiming.FetchCycles(0x2034e20u, 1, true) + CPUTiming.FetchCycles(0x2034e40u, 2, true);
            // The step is -1 when sp+0xc is set and +1 otherwise, the same choice as at
            // l_02034d50.
            ctx.R0 = Word(0u + ctx.R13 + 0xcu);
            uint r0_150 = ctx.R0;
            ctx.Z = r0_150 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e4au, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034e40u, 3, true);
                ctx.R0 = 0x0u;
                ctx.R0 = ~ctx.R0;
                Cycles += CPUTiming.JumpCycles(0x2034e4cu, true);
                goto l_02034e4c;
            }
l_02034e4a:
            Cycles += CPUTiming.FetchCycles(0x2034e40u, 1, true);
            ctx.R0 = 0x1u;
l_02034e4c:
            Cycles += CPUTiming.FetchCycles(0x2034e40u, 4, true);
            // R7 moves by one step. Landing exactly on sp+0x24 ends the loop; otherwise R7 moves
            // by a second step and the outer loop repeats with the new value.
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R0 = Word(0u + ctx.R13 + 0x24u);
            uint cmp151 = ctx.R0 - ctx.R7;
            ctx.Z = cmp151 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e66u, true);
                goto l_02034e66;
            }
            Cycles += CPUTiming.FetchCycles(0x2034e40u, 3, true);
            // The second step repeats the sp+0xc test, since R0 was overwritten by the sp+0x24
            // load.
            ctx.R0 = Word(0u + ctx.R13 + 0xcu);
            uint r0_152 = ctx.R0;
            ctx.Z = r0_152 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e60u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2034e40u, 3, true);
                ctx.R0 = 0x0u;
                ctx.R0 = ~ctx.R0;
                Cycles += CPUTiming.JumpCycles(0x2034e62u, true);
                goto l_02034e62;
            }
l_02034e60:
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 1, true);
            ctx.R0 = 0x1u;
l_02034e62:
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 2, true);
            ctx.R7 = ctx.R7 + ctx.R0;
            Cycles += CPUTiming.JumpCycles(0x2034d8cu, true);
            goto l_02034d8c;
l_02034e66:
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034eacu);
            // R7 becomes the array base for the reverse callbacks at the end of case C.
            ctx.R7 = 0x2132450u;
            Cycles += CPUTiming.JumpCycles(0x2034e76u, true);
            goto l_02034e76;
l_02034e6a:
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2034e6au);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2034e6au);
            // C receives bit 30 of R5, the last bit shifted out by the LSL #2 that scales the slot
            // number to a byte offset. Each stored node is called through its table entry at +0x14
            // with R1 = 0.
            uint r0_153 = ctx.R5 << 2;
            ctx.C = ((ctx.R5 & 0x40000000u) != 0);
            ctx.R0 = r0_153;
            ctx.R0 = Word(0u + ctx.R7 + ctx.R0);
            uint r1_154 = 0x0u;
            ctx.N = (int)r1_154 < 0;
            ctx.Z = r1_154 == 0;
            ctx.R1 = r1_154;
            ctx.R2 = Word(0u + ctx.R0);
            ctx.R2 = Word(0u + ctx.R2 + 0x14u);
            uint jumpTarget155 = ctx.R2;
            ctx.R14 = 0x2034e77u;
            Cycles += CPUTiming.JumpCycles(jumpTarget155, (jumpTarget155 & 1u) != 0);
            ctx.R14 = 0x2034e77u;
            LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget155)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034e76u)) return;
l_02034e76:
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 2, true);
            // Visits slots R5-1 down to 0, then stops with R5 = 0xFFFFFFFF, as in the other two
            // paths.
            uint r0_156 = ctx.R5;
            uint r1_156 = 0x1u;
            uint aluRes156 = r0_156 - r1_156;
            ctx.C = r0_156 >= r1_156;
            ctx.V = ((int)((r0_156 ^ r1_156) & (r0_156 ^ aluRes156)) < 0);
            ctx.R5 = aluRes156;
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x2034e6au, true);
                goto l_02034e6a;
            }
            Cycles += CPUTiming.FetchCycles(0x2034e60u, 3, true) + CPUTiming.FetchCycles(0x2034e80u, 1, true);
            // In case C, FUN_020345E0 is called with 0, 1 whatever the index-3 value.
            ctx.R0 = 0x0u;
            uint r1_157 = 0x1u;
            ctx.N = (int)r1_157 < 0;
            ctx.Z = r1_157 == 0;
            ctx.R1 = r1_157;
            Cycles += CPUTiming.JumpCycles(0x20345e0u, true);
            ctx.R14 = 0x2034e83u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034e82u);
            Funcs.FUN_020345E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034e82u)) return;
l_02034e82:
            Cycles += CPUTiming.FetchCycles(0x2034e80u, 5, true);
            // Every path through the stepping code ends with FUN_02033404 called with R4, the
            // target at sp+0x24 and 0.
            ctx.R1 = Word(0u + ctx.R13 + 0x24u);
            uint r0_158 = ctx.R4;
            uint r1_158 = 0x0u;
            uint aluRes158 = r0_158 + r1_158;
            ctx.C = aluRes158 < r0_158;
            ctx.V = ((int)((r0_158 ^ aluRes158) & (r1_158 ^ aluRes158)) < 0);
            ctx.R0 = aluRes158;
            uint r2_159 = 0x0u;
            ctx.N = (int)r2_159 < 0;
            ctx.Z = r2_159 == 0;
            ctx.R2 = r2_159;
            Cycles += CPUTiming.JumpCycles(0x2033404u, true);
            ctx.R14 = 0x2034e8du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2034e8cu);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034e8cu)) return;
l_02034e8c:
            Cycles += CPUTiming.FetchCycles(0x2034e80u, 7, true);
            // Every path with a nonzero R4 ends here and writes the index-2 value to R4+0x18, the
            // same field that cases B and C read their starting value from.
            ctx.R0 = Word(0u + ctx.R13 + 0x1cu);
            ctx.R1 = 0x0u;
            Write32(0u + ctx.R4 + 0x18u, ctx.R0);
            ctx.R0 = Word(0u + ctx.R13 + 0x14u);
            ctx.R1 = ~ctx.R1;
            // The value is compared with ~0 = -1. When sp+0x14 is -1, the second FUN_02034EB0 call
            // is skipped.
            uint r0_103b = ctx.R0;
            uint r1_77 = ctx.R1;
            uint cmp622 = r0_103b - r1_77;
            ctx.Z = cmp622 == 0;
            ctx.C = r0_103b >= r1_77;
            ctx.V = ((int)((r0_103b ^ r1_77) & (r0_103b ^ cmp622)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034ea2u, true);
            }
            else
            {
                // FUN_02034EB0 gets R6 and the value saved at sp+0x30. Both FUN_02034EB0 calls
                // depend on the same sp+0x14 != -1 test, so when this one runs, sp+0x30 holds what
                // the first call returned.
                Cycles += CPUTiming.FetchCycles(0x2034e80u, 3, true) + CPUTiming.FetchCycles(0x2034ea0u, 1, true);
                ctx.R1 = Word(0u + ctx.R13 + 0x30u);
                uint r0_105b = ctx.R6;
                uint r1_78 = 0x0u;
                uint aluRes107b = r0_105b + r1_78;
                ctx.N = (int)aluRes107b < 0;
                ctx.Z = aluRes107b == 0;
                ctx.C = aluRes107b < r0_105b;
                ctx.V = ((int)((r0_105b ^ aluRes107b) & (r1_78 ^ aluRes107b)) < 0);
                ctx.R0 = aluRes107b;
                Cycles += CPUTiming.JumpCycles(0x2034eb0u, true);
                ctx.R14 = 0x2034ea3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2034ea2u);
                Funcs.FUN_02034EB0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2034ea2u)) return;
            }
l_02034ea2:
            uint t_15;
            while (true)
            {
                // The epilogue charges one cycle on top of three fetches and returns 0 in R0.
                Cycles += 1 + CPUTiming.FetchCycles(0x2034ea0u, 3, true);
                uint r0_107b = 0x0u;
                ctx.N = (int)r0_107b < 0;
                ctx.Z = r0_107b == 0;
                ctx.R0 = r0_107b;
                // Removes the 0x9c bytes of locals, pops R4-R7 and the saved return address in
                // push order, and then drops the 0x14-byte save area, so SP is back at its value
                // on entry.
                ctx.R13 = ctx.R13 + 0x9cu;
                uint r7_6 = ctx.R13;
                uint t_14 = r7_6;
                ctx.R4 = Read32(0u + t_14);
                ctx.R5 = Read32(0u + t_14 + 0x4u);
                ctx.R6 = Read32(0u + t_14 + 0x8u);
                ctx.R7 = Read32(0u + t_14 + 0xcu);
                t_15 = Read32(0u + t_14 + 0x10u);
                // The adjustment for the five sequential loads is taken off Cycles, as for the
                // stores in the prologue.
                Cycles -= CPUTiming.SequentialSaving(t_14, 5, false);
                ctx.R13 = r7_6 + 0x14u;
                Cycles += CPUTiming.JumpCycles(t_15, (t_15 & 1u) != 0);
                // An ordinary return: the popped address matches the caller's return address,
                // ignoring bit 0.
                if ((t_15 & ~1u) == exitPc) break;
                uint returnTarget = t_15 & ~1u;
                // If the popped address is one of this routine's labels, execution continues
                // there. 0x2034ea2 runs the epilogue again from the current SP.
                switch (returnTarget)
                {
                case 0x2034986u:
                    goto l_02034986;
                case 0x20349a2u:
                    goto l_020349a2;
                case 0x20349bcu:
                    goto l_020349bc;
                case 0x20349d0u:
                    goto l_020349d0;
                case 0x20349d8u:
                    goto l_020349d8;
                case 0x20349e0u:
                    goto l_020349e0;
                case 0x20349e2u:
                    goto l_020349e2;
                case 0x20349e6u:
                    goto l_020349e6;
                case 0x20349eau:
                    goto l_020349ea;
                case 0x20349fcu:
                    goto l_020349fc;
                case 0x20349feu:
                    goto l_020349fe;
                case 0x2034a1eu:
                    goto l_02034a1e;
                case 0x2034a3cu:
                    goto l_02034a3c;
                case 0x2034a42u:
                    goto l_02034a42;
                case 0x2034a5au:
                    goto l_02034a5a;
                case 0x2034a66u:
                    goto l_02034a66;
                case 0x2034a68u:
                    goto l_02034a68;
                case 0x2034a6cu:
                    goto l_02034a6c;
                case 0x2034a78u:
                    goto l_02034a78;
                case 0x2034a86u:
                    goto l_02034a86;
                case 0x2034a94u:
                    goto l_02034a94;
                case 0x2034abcu:
                    goto l_02034abc;
                case 0x2034ac0u:
                    goto l_02034ac0;
                case 0x2034ac2u:
                    goto l_02034ac2;
                case 0x2034acau:
                    goto l_02034aca;
                case 0x2034ad6u:
                    goto l_02034ad6;
                case 0x2034ad8u:
                    goto l_02034ad8;
                case 0x2034ae6u:
                    goto l_02034ae6;
                case 0x2034ae8u:
                    goto l_02034ae8;
                case 0x2034b0eu:
                    goto l_02034b0e;
                case 0x2034b56u:
                    goto l_02034b56;
                case 0x2034b70u:
                    goto l_02034b70;
                case 0x2034b76u:
                    goto l_02034b76;
                case 0x2034b8eu:
                    goto l_02034b8e;
                case 0x2034b9au:
                    goto l_02034b9a;
                case 0x2034b9cu:
                    goto l_02034b9c;
                case 0x2034ba0u:
                    goto l_02034ba0;
                case 0x2034baeu:
                    goto l_02034bae;
                case 0x2034bc4u:
                    goto l_02034bc4;
                case 0x2034bccu:
                    goto l_02034bcc;
                case 0x2034bdau:
                    goto l_02034bda;
                case 0x2034c04u:
                    goto l_02034c04;
                case 0x2034c08u:
                    goto l_02034c08;
                case 0x2034c1eu:
                    goto l_02034c1e;
                case 0x2034c20u:
                    goto l_02034c20;
                case 0x2034c38u:
                    goto l_02034c38;
                case 0x2034c3au:
                    goto l_02034c3a;
                case 0x2034c42u:
                    goto l_02034c42;
                case 0x2034c46u:
                    goto l_02034c46;
                case 0x2034c52u:
                    goto l_02034c52;
                case 0x2034c64u:
                    goto l_02034c64;
                case 0x2034c80u:
                    goto l_02034c80;
                case 0x2034c92u:
                    goto l_02034c92;
                case 0x2034c94u:
                    goto l_02034c94;
                case 0x2034ca0u:
                    goto l_02034ca0;
                case 0x2034ca2u:
                    goto l_02034ca2;
                case 0x2034cb6u:
                    goto l_02034cb6;
                case 0x2034cbau:
                    goto l_02034cba;
                case 0x2034cc8u:
                    goto l_02034cc8;
                case 0x2034ccau:
                    goto l_02034cca;
                case 0x2034d12u:
                    goto l_02034d12;
                case 0x2034d2cu:
                    goto l_02034d2c;
                case 0x2034d3au:
                    goto l_02034d3a;
                case 0x2034d3eu:
                    goto l_02034d3e;
                case 0x2034d46u:
                    goto l_02034d46;
                case 0x2034d5cu:
                    goto l_02034d5c;
                case 0x2034d5eu:
                    goto l_02034d5e;
                case 0x2034d6eu:
                    goto l_02034d6e;
                case 0x2034d8cu:
                    goto l_02034d8c;
                case 0x2034daeu:
                    goto l_02034dae;
                case 0x2034ddau:
                    goto l_02034dda;
                case 0x2034ddeu:
                    goto l_02034dde;
                case 0x2034deau:
                    goto l_02034dea;
                case 0x2034e02u:
                    goto l_02034e02;
                case 0x2034e2eu:
                    goto l_02034e2e;
                case 0x2034e38u:
                    goto l_02034e38;
                case 0x2034e3eu:
                    goto l_02034e3e;
                case 0x2034e4au:
                    goto l_02034e4a;
                case 0x2034e4cu:
                    goto l_02034e4c;
                case 0x2034e60u:
                    goto l_02034e60;
                case 0x2034e62u:
                    goto l_02034e62;
                case 0x2034e66u:
                    goto l_02034e66;
                case 0x2034e6au:
                    goto l_02034e6a;
                case 0x2034e76u:
                    goto l_02034e76;
                case 0x2034e82u:
                    goto l_02034e82;
                case 0x2034e8cu:
                    goto l_02034e8c;
                case 0x2034ea2u:
                    continue;
                }
                // 0x203494a + 0x566 = 0x2034eb0, so any other address from 0x203494a to 0x2034eaf
                // lies inside this routine but at no label, and throws JumpError.
                if (returnTarget - 0x203494au < 0x566u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02034948", 0x2034ea6u, t_15);
                // An address outside the routine is passed to IndirectJump. TailJump then gets the
                // R14 value from before that jump and exitPc, and the loop exits to the CPSR
                // update.
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t_15);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, exitPc);
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address and
            // the other bits stay as they were.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((t_15 & 0x1u)) << 5), 0xff);
        }
    }
}
