/*
 * Runs a small group of guest ARM9 routines as C# methods that read and write the register file in
 * RecompContext and the emulated memory. FUN_020A8D68 saves a 24-byte frame and calls
 * FUN_020A8DA0, which picks an index from a header word. It then tail-jumps to FUN_020A8D92, which
 * checks that index against the signed bound stored at R5+0x14. If the index is in range,
 * static_0_020A8D7A calls FUN_020A89F4 twice and returns index+1; otherwise -1 is returned.
 * FUN_020A8D92, FUN_020A8D94 and static_0_020A8D7A pop that 24-byte frame, so they are only valid
 * while it sits at R13.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Loads the word at the address in R0 back into R0, then jumps to the constant placed
            /// in R3. It returns directly only if that target equals the caller's return address.
            /// </summary>
            public static void FUN_020A8D40(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d40);
                // Bit 0 of R14 carries the return state, so it is cleared here; only the cleared
                // address is compared with jump targets below.
                uint tail_020a8d40 = ctx.R14 & 0xfffffffe;
                Cycles += CPUTiming.FetchCycles(0x020a8d40, 3, true);
                Recomp.NoteBlock(ctx, 0x020a8d40);
                // The cycle counter is compared with NextEvent before any guest work, so pending
                // events are handled at the block boundary and never part-way through it.
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d40);
                ctx.R0 = Word(ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(0x020a8d48);
                ctx.R3 = 34245673;
                var target_020a8d48 = ctx.R3;
                Cycles += CPUTiming.JumpCycles(target_020a8d48, (target_020a8d48 & 1) != 0);
                // A target equal to the masked return address is treated as a plain return and
                // goes straight to the CPSR update; any other target is dispatched indirectly.
                if ((target_020a8d48 & 0xfffffffe) != tail_020a8d40) {
                    // The unsigned subtraction wraps for addresses below the base, so only targets
                    // inside this routine's own body throw. For example, target 0x020a8d44 gives
                    // 2, which is below 0xa and throws; target 0x020a8d40 wraps to 0xFFFFFFFE and
                    // is dispatched instead.
                    if ((target_020a8d48 & 0xfffffffe) - 0x020a8d42 < 0xa) throw Recomp.JumpError("FUN_020A8D40", 0x020a8d44, target_020a8d48);
                    var tailreturn_addr_020a8d48 = ctx.R14;
                    // The caller's R14 is saved before the indirect jump, because the callee may
                    // overwrite it; TailJump then receives both that saved value and this
                    // routine's own return address.
                    Recomp.IndirectJump(ctx, target_020a8d48);
                    Recomp.TailJump(ctx, tailreturn_addr_020a8d48, tail_020a8d40);
                }
                // Bit 5 of the ARM CPSR is the Thumb bit, and it is rebuilt from bit 0 of R14. For
                // example, with R14 = 0x020a8d77 the low bit is 1, so the method returns in Thumb
                // state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Works the same way as FUN_020A8D40, but reads the word at R0+0x14 instead of at R0
            /// before jumping to its own constant target.
            /// </summary>
            public static void FUN_020A8D4C(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d4c);
                uint tail_020a8d4c = ctx.R14 & 0xfffffffe;
                Cycles += CPUTiming.FetchCycles(0x020a8d40, 3, true);
                Recomp.NoteBlock(ctx, 0x020a8d4c);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d4c);
                ctx.R0 = Word(ctx.R0 + (uint)(int)0x14);
                Cycles += CPUTiming.ReadWordCycles(0x020a8d54);
                ctx.R3 = 34258773;
                var target_020a8d58 = ctx.R3;
                Cycles += CPUTiming.JumpCycles(target_020a8d58, (target_020a8d58 & 1) != 0);
                if ((target_020a8d58 & 0xfffffffe) != tail_020a8d4c) {
                    if ((target_020a8d58 & 0xfffffffe) - 0x020a8d4e < 0xa) throw Recomp.JumpError("FUN_020A8D4C", 0x020a8d50, target_020a8d58);
                    var tailreturn_addr_020a8d58 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_020a8d58);
                    Recomp.TailJump(ctx, tailreturn_addr_020a8d58, tail_020a8d4c);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Keeps the incoming pointer in R1 and follows two loads: first the word at R1+0xc,
            /// then the word at that result plus 0x14. It then jumps to the constant in R3.
            /// </summary>
            public static void FUN_020A8D58(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d58);
                uint tail_020a8d58 = ctx.R14 & 0xfffffffe;
                Cycles += CPUTiming.FetchCycles(0x020a8d40, 4, true) + CPUTiming.FetchCycles(0x020a8d60, 1, true);
                Recomp.NoteBlock(ctx, 0x020a8d58);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d58);
                var uVar2_020a8d58 = ctx.R0;
                // Adding zero copies the value unchanged, so C and V always come out false, while
                // N and Z follow the sign and zero-ness of R0.
                var result_020a8d58 = uVar2_020a8d58 + (uint)(int)0x0;
                ctx.N = (int)result_020a8d58 < 0;
                ctx.Z = result_020a8d58 == 0;
                ctx.C = result_020a8d58 < uVar2_020a8d58;
                unchecked {
                    ctx.V = ((int)((uVar2_020a8d58 ^ result_020a8d58) & ((uint)(int)0x0 ^ result_020a8d58))) < 0;
                }
                ctx.R1 = result_020a8d58;
                ctx.R0 = Word(ctx.R1 + (uint)(int)0xc);
                Cycles += CPUTiming.ReadWordCycles(0x020a8d64);
                ctx.R3 = 34259053;
                // The second load uses the R0 produced by the first load, so these two reads must
                // stay in this order.
                ctx.R0 = Word(ctx.R0 + (uint)(int)0x14);
                var target_020a8d68 = ctx.R3;
                Cycles += CPUTiming.JumpCycles(target_020a8d68, (target_020a8d68 & 1) != 0);
                if ((target_020a8d68 & 0xfffffffe) != tail_020a8d58) {
                    // The window is 0xe wide because this body spans more instructions than the
                    // two routines above.
                    if ((target_020a8d68 & 0xfffffffe) - 0x020a8d5a < 0xe) throw Recomp.JumpError("FUN_020A8D58", 0x020a8d60, target_020a8d68);
                    var tailreturn_addr_020a8d68 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_020a8d68);
                    Recomp.TailJump(ctx, tailreturn_addr_020a8d68, tail_020a8d58);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Entry point of the index lookup. R0 becomes R5 (the structure whose bound and byte
            /// table are used later), R1 is passed on to FUN_020A8DA0, and R2 and R3 are kept in R6
            /// and R7 for the calls made in static_0_020A8D7A.
            /// </summary>
            public static void FUN_020A8D68(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d68);
                uint tail_020a8d68 = ctx.R14 & 0xfffffffe;
                // When a resume is pending for the address after the FUN_020A8DA0 call, control
                // skips the prologue and that call; the saved frame is expected to be on the stack
                // already.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a8d76)) goto resume_0x020a8d76;
                }
                Cycles += CPUTiming.FetchCycles(0x020a8d60, 7, true);
                Recomp.NoteBlock(ctx, 0x020a8d68);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d68);
                var uVar3_020a8d68 = ctx.R13;
                // The frame holds R3–R7 and R14 at offsets 0 to 0x14 below the old SP. Every exit
                // path in FUN_020A8D92, FUN_020A8D94 and static_0_020A8D7A reads it back from R13
                // in this same layout.
                var _addr_0x20a8d68 = uVar3_020a8d68 - (uint)(int)24;
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0x0, ctx.R3);
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0x4, ctx.R4);
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0x8, ctx.R5);
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0xc, ctx.R6);
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0x10, ctx.R7);
                Memory.Write32(_addr_0x20a8d68 + (uint)(int)0x14, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8d68, 6, true);
                // SP is lowered only after all six stores, which matches a full-descending push of
                // 24 bytes.
                ctx.R13 = uVar3_020a8d68 - (uint)(int)24;
                // R0 is moved to R5 before R1 overwrites R0; swapping these two moves would lose
                // the structure pointer.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R6 = ctx.R2;
                var uVar3_020a8d70 = ctx.R3;
                var result_020a8d70 = uVar3_020a8d70 + (uint)(int)0x0;
                ctx.N = (int)result_020a8d70 < 0;
                ctx.Z = result_020a8d70 == 0;
                ctx.C = result_020a8d70 < uVar3_020a8d70;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8d70 ^ result_020a8d70) & unchecked((uint)(int)0x0 ^ result_020a8d70))) < 0;
                }
                ctx.R7 = result_020a8d70;
                Cycles += CPUTiming.JumpCycles(0x020a8da0, true);
                // The odd return address 0x020a8d77 marks a Thumb return. The callee masks it to
                // 0x020a8d76, which is the value its return-address check compares against.
                ctx.R14 = 0x020a8d77;
                Recomp.PushActiveCall(0x020a8d76);
                Funcs.FUN_020A8DA0(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and this frame cannot resume at 0x020a8d76, the
                // method returns at once and does not touch any state after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8d76)) return;
            resume_0x020a8d76:
                ;
                Cycles += CPUTiming.FetchCycles(0x020a8d60, 2, true);
                var uVar3_020a8d76 = ctx.R0;
                var result_020a8d76 = uVar3_020a8d76 + (uint)(int)0x0;
                ctx.N = (int)result_020a8d76 < 0;
                ctx.Z = result_020a8d76 == 0;
                ctx.C = result_020a8d76 < uVar3_020a8d76;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8d76 ^ result_020a8d76) & unchecked((uint)(int)0x0 ^ result_020a8d76))) < 0;
                }
                // The value FUN_020A8DA0 returns in R0 becomes the index in R4, which the bound
                // check in FUN_020A8D92 uses.
                ctx.R4 = result_020a8d76;
                Cycles += CPUTiming.JumpCycles(0x020a8d92, true);
                var tailreturn_addr_020a8d76 = ctx.R14;
                // FUN_020A8D92 ends by popping the frame pushed above, so this call completes the
                // routine; TailJump is then given the original return address.
                Funcs.FUN_020A8D92(ctx);
                Recomp.TailJump(ctx, tailreturn_addr_020a8d76, tail_020a8d68);
            }
            /// <summary>
            /// Runs only after FUN_020A8D92 or FUN_020A8D94 has found R4 below the bound. It calls
            /// FUN_020A89F4 with (R6, R4), then with (R7, signed byte at R5+R4+0x1c), then returns
            /// R4+1 and pops the 24-byte frame.
            /// </summary>
            public static void static_0_020A8D7A(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d7a);
                uint tail_020a8d7a = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume) {
                    // There are two resume points, one after each FUN_020A89F4 call, so a resumed
                    // call skips only the work that was already done.
                    if (Recomp.TakePendingResume(0x020a8d82)) goto resume_0x020a8d82;
                    if (Recomp.TakePendingResume(0x020a8d8e)) goto resume_0x020a8d8e;
                }
                Cycles += CPUTiming.FetchCycles(0x020a8d60, 3, true) + CPUTiming.FetchCycles(0x020a8d80, 1, true);
                Recomp.NoteBlock(ctx, 0x020a8d7a);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d7a);
                // First call arguments: R0 is the value that FUN_020A8D68 received in R2, and R1
                // is the index.
                ctx.R0 = ctx.R6;
                var uVar3_020a8d7c = ctx.R4;
                var result_020a8d7c = uVar3_020a8d7c + (uint)(int)0x0;
                ctx.N = (int)result_020a8d7c < 0;
                ctx.Z = result_020a8d7c == 0;
                ctx.C = result_020a8d7c < uVar3_020a8d7c;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8d7c ^ result_020a8d7c) & unchecked((uint)(int)0x0 ^ result_020a8d7c))) < 0;
                }
                ctx.R1 = result_020a8d7c;
                Cycles += CPUTiming.JumpCycles(0x020a89f4, true);
                ctx.R14 = 0x020a8d83;
                Recomp.PushActiveCall(0x020a8d82);
                Funcs.FUN_020A89F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8d82)) return;
            resume_0x020a8d82:
                ;
                Cycles += CPUTiming.FetchCycles(0x020a8d80, 6, true);
                ctx.R2 = ctx.R5 + ctx.R4;
                ctx.R1 = 0x1c;
                // The byte is sign-extended through sbyte. For example, a stored 0xFF becomes
                // 0xFFFFFFFF (-1) in R1, while 0x7F stays 0x7F.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                var uVar4 = ctx.R7;
                var result = uVar4 + (uint)(int)0x0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < uVar4;
                unchecked {
                    ctx.V = ((int)((uVar4 ^ result) & unchecked((uint)(int)0x0 ^ result))) < 0;
                }
                // Second call arguments: R0 is the value that FUN_020A8D68 received in R3.
                ctx.R0 = result;
                Cycles += CPUTiming.JumpCycles(0x020a89f4, true);
                ctx.R14 = 0x020a8d8f;
                Recomp.PushActiveCall(0x020a8d8e);
                Funcs.FUN_020A89F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8d8e)) return;
            resume_0x020a8d8e:
                ;
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8d80, 2, true);
                uint uVar2_020a8d98 = ctx.R4;
                // The return value is the index plus one; for example, R4 = 3 returns 4. The frame
                // pop below restores R4, so only R0 carries this result back.
                uint result_020a8d98 = uVar2_020a8d98 + (uint)(int)0x1;
                ctx.N = (int)result_020a8d98 < 0;
                ctx.Z = result_020a8d98 == 0;
                ctx.C = result_020a8d98 < uVar2_020a8d98;
                unchecked {
                    ctx.V = ((int)((uVar2_020a8d98 ^ result_020a8d98) & ((uint)(int)0x1 ^ result_020a8d98))) < 0;
                }
                ctx.R0 = result_020a8d98;
                var _addr_0x20a8d9c = ctx.R13 + (uint)(int)0;
                // R3–R7 are restored from the frame, and the saved R14 is used as the jump target
                // instead of being written back to R14.
                ctx.R3 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x0));
                ctx.R4 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x4));
                ctx.R5 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x8));
                ctx.R6 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0xc));
                ctx.R7 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x10));
                var target_0x20a8d9c = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x14));
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8d9c, 6, false);
                ctx.R13 = ctx.R13 + (uint)(int)24;
                Cycles += CPUTiming.JumpCycles(target_0x20a8d9c, (target_0x20a8d9c & 1) != 0);
                if ((target_0x20a8d9c & 0xfffffffe) != tail_020a8d7a) {
                    // The 0x16 window covers this method's own body, from 0x020a8d7c up to
                    // 0x020a8d91.
                    if ((target_0x20a8d9c & 0xfffffffe) - 0x020a8d7c < 0x16) throw Recomp.JumpError("static_0_020A8D7A", 0x020a8d90, target_0x20a8d9c);
                    var tailreturn_addr_0x20a8da0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0x20a8d9c);
                    Recomp.TailJump(ctx, tailreturn_addr_0x20a8da0, tail_020a8d7a);
                }
                // Unlike the single-block routines above, the Thumb bit here comes from the popped
                // target and not from R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x20a8d9c & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Loads the signed bound from R5+0x14 into R0, then compares R4 with it.
            /// </summary>
            public static void FUN_020A8D92(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d92);
                uint tail_020a8d92 = ctx.R14 & 0xfffffffe;
                Cycles += CPUTiming.FetchCycles(0x020a8d80, 3, true);
                Recomp.NoteBlock(ctx, 0x020a8d92);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d92);
                ctx.R0 = Word(ctx.R5 + (uint)(int)0x14);
                var uVar3_020a8d90 = ctx.R4;
                var uVar4_020a8d90 = ctx.R0;
                var result_020a8d90 = uVar3_020a8d90 - uVar4_020a8d90;
                ctx.N = (int)result_020a8d90 < 0;
                ctx.Z = result_020a8d90 == 0;
                ctx.C = uVar3_020a8d90 >= uVar4_020a8d90;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8d90 ^ uVar4_020a8d90) & (uVar3_020a8d90 ^ result_020a8d90))) < 0;
                }
                // N != V after the subtraction is the signed less-than test. For example, R4 = 3
                // and bound 5 gives 0xFFFFFFFE, so N = 1 and V = 0, and the call proceeds. R4 = 5
                // gives 0 with N = V = 0, so the code falls through and returns -1. A negative
                // index is also below the bound and is not rejected.
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x020a8d7a, true);
                    var tailreturn_addr_020a8d94 = ctx.R14;
                    Funcs.static_0_020A8D7A(ctx);
                    Recomp.TailJump(ctx, tailreturn_addr_020a8d94, tail_020a8d92);
                    return;
                }
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8d80, 3, true);
                ctx.R0 = 0;
                // Inverting 0 gives 0xFFFFFFFF, so the out-of-range result is -1 with N set and Z
                // clear.
                uint uVar2_020a8d98 = ~ctx.R0;
                ctx.N = (int)uVar2_020a8d98 < 0;
                ctx.Z = uVar2_020a8d98 == 0;
                ctx.R0 = uVar2_020a8d98;
                var _addr_0x20a8d9c = ctx.R13 + (uint)(int)0;
                ctx.R3 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x0));
                ctx.R4 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x4));
                ctx.R5 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x8));
                ctx.R6 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0xc));
                ctx.R7 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x10));
                var target_0x20a8d9c = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x14));
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8d9c, 6, false);
                ctx.R13 = ctx.R13 + (uint)(int)24;
                Cycles += CPUTiming.JumpCycles(target_0x20a8d9c, (target_0x20a8d9c & 1) != 0);
                if ((target_0x20a8d9c & 0xfffffffe) != tail_020a8d92) {
                    // The window starts at 0x020a8d94, so a popped target that lands inside this
                    // routine's body raises a jump error.
                    if ((target_0x20a8d9c & 0xfffffffe) - 0x020a8d94 < 0xa) throw Recomp.JumpError("FUN_020A8D92", 0x020a8d9c, target_0x20a8d9c);
                    var tailreturn_addr_0x20a8da0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0x20a8d9c);
                    Recomp.TailJump(ctx, tailreturn_addr_0x20a8da0, tail_020a8d92);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Same as the second half of FUN_020A8D92, except that the bound must already be in
            /// R0; nothing is loaded from R5+0x14 here.
            /// </summary>
            public static void FUN_020A8D94(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8d94);
                uint tail_020a8d94 = ctx.R14 & 0xfffffffe;
                Cycles += CPUTiming.FetchCycles(0x020a8d80, 2, true);
                Recomp.NoteBlock(ctx, 0x020a8d94);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8d94);
                var uVar3_020a8d94 = ctx.R4;
                var uVar4_020a8d94 = ctx.R0;
                var result_020a8d94 = uVar3_020a8d94 - uVar4_020a8d94;
                ctx.N = (int)result_020a8d94 < 0;
                ctx.Z = result_020a8d94 == 0;
                ctx.C = uVar3_020a8d94 >= uVar4_020a8d94;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8d94 ^ uVar4_020a8d94) & (uVar3_020a8d94 ^ result_020a8d94))) < 0;
                }
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x020a8d7a, true);
                    var tailreturn_addr_020a8d98 = ctx.R14;
                    Funcs.static_0_020A8D7A(ctx);
                    Recomp.TailJump(ctx, tailreturn_addr_020a8d98, tail_020a8d94);
                    return;
                }
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8d80, 3, true);
                ctx.R0 = 0;
                uint uVar2_020a8d98 = ~ctx.R0;
                ctx.N = (int)uVar2_020a8d98 < 0;
                ctx.Z = uVar2_020a8d98 == 0;
                ctx.R0 = uVar2_020a8d98;
                var _addr_0x20a8d9c = ctx.R13 + (uint)(int)0;
                ctx.R3 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x0));
                ctx.R4 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x4));
                ctx.R5 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x8));
                ctx.R6 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0xc));
                ctx.R7 = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x10));
                var target_0x20a8d9c = (Memory.Read32(_addr_0x20a8d9c + (uint)(int)0x14));
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8d9c, 6, false);
                ctx.R13 = ctx.R13 + (uint)(int)24;
                Cycles += CPUTiming.JumpCycles(target_0x20a8d9c, (target_0x20a8d9c & 1) != 0);
                if ((target_0x20a8d9c & 0xfffffffe) != tail_020a8d94) {
                    // The window is only 0x8 wide, because this entry begins two bytes later than
                    // FUN_020A8D92.
                    if ((target_0x20a8d9c & 0xfffffffe) - 0x020a8d96 < 0x8) throw Recomp.JumpError("FUN_020A8D94", 0x020a8d9c, target_0x20a8d9c);
                    var tailreturn_addr_0x20a8da0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0x20a8d9c);
                    Recomp.TailJump(ctx, tailreturn_addr_0x20a8da0, tail_020a8d94);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Reads the first word at R0 and returns 0 when it equals 0x1000001. When it equals
            /// 0x5000002, it returns the word at R0+4. Any other value leads to a call to
            /// FUN_0200DFC8 with fixed arguments, and 0 is returned after that call.
            /// </summary>
            public static void FUN_020A8DA0(RecompContext ctx) {
                Recomp.NoteEntry(0x020a8da0);
                uint tail_020a8d9c = ctx.R14 & 0xfffffffe;
                // Each of the four labels can be resumed directly; three of them are also reached
                // through the switch on popped targets below.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a8db2)) goto resume_0x020a8db2;
                    if (Recomp.TakePendingResume(0x020a8db6)) goto resume_0x020a8db6;
                    if (Recomp.TakePendingResume(0x020a8dba)) goto resume_0x020a8dba;
                    if (Recomp.TakePendingResume(0x020a8dc6)) goto resume_0x020a8dc6;
                }
                Cycles += CPUTiming.FetchCycles(0x020a8da0, 5, true);
                Recomp.NoteBlock(ctx, 0x020a8da0);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020a8da0);
                var uVar3_020a8da4 = ctx.R13;
                // An 8-byte frame saves R3 and the return address; each exit pops it and uses the
                // saved R14 as the jump target.
                var _addr_0x20a8da4 = uVar3_020a8da4 - (uint)(int)8;
                Memory.Write32(_addr_0x20a8da4 + (uint)(int)0x0, ctx.R3);
                Memory.Write32(_addr_0x20a8da4 + (uint)(int)0x4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8da4, 2, true);
                ctx.R13 = uVar3_020a8da4 - (uint)(int)8;
                // 020a8da8 00 20 90 e5   ldr        r2,[r0,#0x0]
                ctx.R2 = Word(ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(0x020a8dcc);
                ctx.R1 = 0x1000001;
                var uVar2 = ctx.R2;
                var uVar3 = ctx.R1;
                // This compare sets only Z, C and V; N keeps whatever value it had before, and
                // only Z is tested.
                var result = uVar2 - uVar3;
                ctx.Z = result == 0;
                ctx.C = uVar2 >= uVar3;
                unchecked {
                    ctx.V = ((int)((uVar2 ^ uVar3) & (uVar2 ^ result))) < 0;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020a8db2, true);
                    goto resume_0x020a8db2;
                }
                Cycles += CPUTiming.FetchCycles(0x020a8da0, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x020a8dd0);
                // R2 still holds the header word, so the second compare does not reload it from
                // memory.
                ctx.R1 = 0x5000002;
                var uVar3_020a8db4 = ctx.R2;
                var uVar4_020a8db4 = ctx.R1;
                var result_020a8db4 = uVar3_020a8db4 - uVar4_020a8db4;
                ctx.N = (int)result_020a8db4 < 0;
                ctx.Z = result_020a8db4 == 0;
                ctx.C = uVar3_020a8db4 >= uVar4_020a8db4;
                unchecked {
                    ctx.V = ((int)((uVar3_020a8db4 ^ uVar4_020a8db4) & (uVar3_020a8db4 ^ result_020a8db4))) < 0;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020a8db6, true);
                    goto resume_0x020a8db6;
                }
                // Neither value matched, so control goes to the path that calls FUN_0200DFC8.
                Cycles += CPUTiming.FetchCycles(0x020a8da0, 1, true);
                Cycles += CPUTiming.JumpCycles(0x020a8dba, true);
                goto resume_0x020a8dba;
            resume_0x020a8db2:
                ;
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8da0, 2, true);
                // The 0x1000001 case returns 0 with Z set and N clear.
                var uVar2_020a8db2 = 0u;
                ctx.N = (int)uVar2_020a8db2 < 0;
                ctx.Z = uVar2_020a8db2 == 0;
                ctx.R0 = uVar2_020a8db2;
                var _addr_0x20a8dcc = ctx.R13 + (uint)(int)0;
                ctx.R3 = (Memory.Read32(_addr_0x20a8dcc + (uint)(int)0x0));
                var target_0x20a8dcc = (Memory.Read32(_addr_0x20a8dcc + (uint)(int)0x4));
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8dcc, 2, false);
                ctx.R13 = ctx.R13 + (uint)(int)8;
                Cycles += CPUTiming.JumpCycles(target_0x20a8dcc, (target_0x20a8dcc & 1) != 0);
                if ((target_0x20a8dcc & 0xfffffffe) != tail_020a8d9c) {
                    // A popped target that points back into this body resumes at the matching
                    // label instead of going through the indirect-jump path. Only targets inside
                    // the 0x3e window that match none of the labels throw.
                    switch (target_0x20a8dcc & 0xfffffffe) {
                        case 0x020a8db2: goto resume_0x020a8db2;
                        case 0x020a8db6: goto resume_0x020a8db6;
                        case 0x020a8dba: goto resume_0x020a8dba;
                    }
                    if ((target_0x20a8dcc & 0xfffffffe) - 0x020a8da2 < 0x3e) throw Recomp.JumpError("FUN_020A8DA0", 0x020a8db4, target_0x20a8dcc);
                    var tailreturn_addr_0x20a8dd0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0x20a8dcc);
                    Recomp.TailJump(ctx, tailreturn_addr_0x20a8dd0, tail_020a8d9c);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x20a8dcc & 1) << 5), 0xff);
                return;
            resume_0x020a8db6:
                ;
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8da0, 2, true);
                // The 0x5000002 case returns the word at R0+4; R0 still holds the pointer passed
                // in.
                ctx.R0 = Word(ctx.R0 + (uint)(int)0x4);
                var _addr_0x20a8dcc_v2 = ctx.R13 + (uint)(int)0;
                ctx.R3 = (Memory.Read32(_addr_0x20a8dcc_v2 + (uint)(int)0x0));
                var target_0x20a8dcc_v2 = (Memory.Read32(_addr_0x20a8dcc_v2 + (uint)(int)0x4));
                Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8dcc_v2, 2, false);
                ctx.R13 = ctx.R13 + (uint)(int)8;
                Cycles += CPUTiming.JumpCycles(target_0x20a8dcc_v2, (target_0x20a8dcc_v2 & 1) != 0);
                if ((target_0x20a8dcc_v2 & 0xfffffffe) != tail_020a8d9c) {
                    switch (target_0x20a8dcc_v2 & 0xfffffffe) {
                        case 0x020a8db2: goto resume_0x020a8db2;
                        case 0x020a8db6: goto resume_0x020a8db6;
                        case 0x020a8dba: goto resume_0x020a8dba;
                    }
                    if ((target_0x20a8dcc_v2 & 0xfffffffe) - 0x020a8da2 < 0x3e) throw Recomp.JumpError("FUN_020A8DA0", 0x020a8db8, target_0x20a8dcc_v2);
                    var tailreturn_addr_0x20a8dd0_v2 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0x20a8dcc_v2);
                    Recomp.TailJump(ctx, tailreturn_addr_0x20a8dd0_v2, tail_020a8d9c);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x20a8dcc_v2 & 1) << 5), 0xff);
                return;
            resume_0x020a8dba:
                ;
                Cycles += CPUTiming.FetchCycles(0x020a8da0, 3, true) + CPUTiming.FetchCycles(0x020a8dc0, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x020a8dd4);
                // These four argument registers are fixed constants, with 80 in R3; N and Z are
                // set from that 80.
                ctx.R0 = 0x2109ca1;
                Cycles += CPUTiming.ReadWordCycles(0x020a8dd8);
                ctx.R1 = 0x2109ca3;
                Cycles += CPUTiming.ReadWordCycles(0x020a8ddc);
                ctx.R2 = 0x2109c27;
                var param_5 = 80u;
                ctx.N = (int)param_5 < 0;
                ctx.Z = param_5 == 0;
                ctx.R3 = param_5;
                Cycles += CPUTiming.JumpCycles(0x0200dfc8, true);
                ctx.R14 = 0x020a8dc7;
                Recomp.PushActiveCall(0x020a8dc6);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8dc6)) return;
            resume_0x020a8dc6:
                ;
                Cycles += 1 + CPUTiming.FetchCycles(0x020a8dc0, 2, true);
                // FUN_0200DFC8's return value is discarded, and this path also returns 0.
                var uVar2_020a8dd0 = 0u;
                ctx.N = (int)uVar2_020a8dd0 < 0;
                ctx.Z = uVar2_020a8dd0 == 0;
                ctx.R0 = uVar2_020a8dd0;
                uint target_0x20a8dcc_v3;
                {
                    var _addr_0x20a8dcc_v3 = ctx.R13 + (uint)(int)0;
                    ctx.R3 = (Memory.Read32(_addr_0x20a8dcc_v3 + (uint)(int)0x0));
                    target_0x20a8dcc_v3 = (Memory.Read32(_addr_0x20a8dcc_v3 + (uint)(int)0x4));
                    Cycles -= CPUTiming.SequentialSaving(_addr_0x20a8dcc_v3, 2, false);
                    ctx.R13 = ctx.R13 + (uint)(int)8;
                    Cycles += CPUTiming.JumpCycles(target_0x20a8dcc_v3, (target_0x20a8dcc_v3 & 1) != 0);
                    if ((target_0x20a8dcc_v3 & 0xfffffffe) != tail_020a8d9c) {
                        switch (target_0x20a8dcc_v3 & 0xfffffffe) {
                            case 0x020a8db2: goto resume_0x020a8db2;
                            case 0x020a8db6: goto resume_0x020a8db6;
                            case 0x020a8dba: goto resume_0x020a8dba;
                        }
                        if ((target_0x20a8dcc_v3 & 0xfffffffe) - 0x020a8da2 < 0x3e) throw Recomp.JumpError("FUN_020A8DA0", 0x020a8dc8, target_0x20a8dcc_v3);
                        var tailreturn_addr_0x20a8e0c = ctx.R14;
                        Recomp.IndirectJump(ctx, target_0x20a8dcc_v3);
                        Recomp.TailJump(ctx, tailreturn_addr_0x20a8e0c, tail_020a8d9c);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x20a8dcc_v3 & 1) << 5), 0xff);
                return;
            }
        }
    }
}
